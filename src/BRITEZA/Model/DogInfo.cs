/*
 * Pairs a 识别码 text with an integer License as public fields.
 */
namespace BRITEZA.Model
{
    /// <summary>
    /// 从加密狗读出的信息
    /// </summary>
    public struct DogInfo
    {
        public string 识别码;
        public int License;
    }
}
