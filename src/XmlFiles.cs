using System.Xml;

/// <summary>
/// 从文件读入的 XML 文档
/// </summary>
public class XmlFiles : XmlDocument
{
    public XmlFiles(string xmlFile)
    {
        Load(xmlFile);
    }
}
