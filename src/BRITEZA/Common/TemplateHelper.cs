/*
 * Renders NVelocity templates loaded from the directory given at construction. Values added with
 * Put go into a single context, and every later BuildString on the same instance merges it, so
 * data builds up across renders. ExplortExcel writes another helper's rendering to a file.
 */
using NVelocity;
using NVelocity.App;
using NVelocity.Runtime;
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;

namespace BRITEZA.Common
{
    public class TemplateHelper
    {
        private VelocityEngine velocity;
        private NVelocity.Context.IContext context;

        private string TemplatePath;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TemplateHelper(string templatePath)
        {
            TemplatePath = templatePath;
            velocity = new VelocityEngine();
            // Set before Init so the file loader resolves template names passed to BuildString
            // against this directory.
            velocity.SetProperty(RuntimeConstants.FILE_RESOURCE_LOADER_PATH, templatePath);
            velocity.Init();
            context = new VelocityContext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Put(string key, object value)
        {
            // Putting an existing key replaces its earlier value for all later renders.
            context.Put(key, value);
        }

        /// <summary>
        /// 相对于模板文件路径
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BuildString(string templateFile)
        {
            Template template = velocity.GetTemplate(templateFile);
            StringWriter writer = new StringWriter();
            template.Merge(context, writer);
            return writer.ToString();
        }

        /// <summary>
        /// Takes a second TemplateHelper as well as this one; the two may be different instances.
        /// 用 th 的模板目录和数据生成，写入 saveFileName 并返回该文件名
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ExplortExcel(string templateFile, TemplateHelper th, string saveFileName)
        {
            // An existing file is overwritten; Encoding.UTF8 writes a byte order mark before the
            // text.
            File.WriteAllText(saveFileName, th.BuildString(templateFile), Encoding.UTF8);
            return saveFileName;
        }     
     }
}
