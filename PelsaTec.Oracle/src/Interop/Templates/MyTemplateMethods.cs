using System.Collections.Generic;

namespace PelsaTec.Interop.Templates
{
    public static class MyTemplateMethods
    {
        /// <summary>
        /// Replaces each {Key} of the template with its value ("" for null); unknown placeholders
        /// stay as they are.
        /// </summary>
        public static string FormatTemplate(string template, Dictionary<string, object> values)
        {
            if (template == null || values == null)
                return template;
            foreach (var pair in values)
                template = template.Replace("{" + pair.Key + "}", pair.Value?.ToString() ?? string.Empty);
            return template;
        }
    }
}
