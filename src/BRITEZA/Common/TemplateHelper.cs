using NVelocity;
using NVelocity.App;
using NVelocity.Runtime;
using System.Runtime.CompilerServices;

namespace BRITEZA.Common
{
    public class TemplateHelper
    {
        /// <summary>
        /// Neither field is static, so each helper owns its own engine and context and shares none
        /// with other instances.
        /// </summary>
        private VelocityEngine velocity;
        private NVelocity.Context.IContext context;

        private string TemplatePath;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TemplateHelper(string templatePath)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Put(string key, object value)
        {
        }

        /// <summary>
        /// 相对于模板文件路径
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BuildString(string templateFile)
        {
            return null;
        }

        /// <summary>
        /// Takes a second TemplateHelper as well as this one; the two may be different instances.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ExplortExcel(string templateFile, TemplateHelper th, string saveFileName)
        {
            return null;
        }     
     }
}
