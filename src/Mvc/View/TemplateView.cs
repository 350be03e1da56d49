/*
 * Renders a text template from disk by replacing {@name} tokens with ViewData values. The file is
 * chosen from Path plus the module, controller and action names. ToString renders too, so it can
 * throw as well.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;


namespace Mvc.View
{
    public class TemplateView : TemplateEngine
    {

        private string _path;

        /// <summary>
        /// Without a path, _path stays null, and string concatenation treats it as empty, which
        /// gives a relative template path.
        /// </summary>
        public TemplateView()
        {

        }

        public TemplateView(string path)
        {
            Path = path;
        }

        public string Path
        {
            get { return _path; }
            // Trailing slashes are dropped and one added, so "/site//" becomes "/site/".
            set { _path = value.TrimEnd(new char[] { '/' }) + "/"; }
        }

        public override string Render()
        {
            string htmlContent = "";

 
            // Example: Path "/site", module Default, controller Index and action About give
            // "/site/Default/Views/Index/About.tpl".
            string templatePath = _path + Module + "/Views/" +  Controller + "/" + Action + ".tpl";

            if (File.Exists(templatePath))
            {
                using (StreamReader tplReader = new StreamReader(templatePath))
                {
                    htmlContent = tplReader.ReadToEnd();
                    Regex tplViewRegex = new Regex(@"{@(\w+)}");

                    MatchCollection matches = tplViewRegex.Matches(htmlContent);

                    foreach (Match match in matches)
                    {
                        string tplVariable = match.Value;
                        // Strips the two leading characters and the closing brace, so "{@message}"
                        // gives "message".
                        string viewVariable = tplVariable.Substring(2, tplVariable.Length - 3);

                        if (ViewData.ContainsKey(viewVariable))
                        {
                            string viewData = Convert.ToString(ViewData[viewVariable]);
                            // Replace swaps every occurrence, so a token repeated in the file is
                            // handled at its first match. Values go in unchanged, and a null value
                            // converts to empty text.
                            htmlContent = htmlContent.Replace(tplVariable, viewData);
                        }
                        else
                        {
                            htmlContent = htmlContent.Replace(tplVariable, "");
                        }
                    }
                    return htmlContent;
                }
            }
            else
            {
                // The exception message carries the full path that was tried.
                throw new Exception.ViewNotFoundException(templatePath);
            }
        }

        public override string ToString()
        {
            return Render();
        }
    }
}
