/*
 * Feeds XML documentation comments to Swashbuckle in one of two ways: it registers every XML file
 * in the application base directory as is, or it builds a merged document for the given assembly.
 * In the merged mode, FindControllers lists controller methods as signatures, FindDocs finds the
 * documentation of each method's parameter type, and that text is merged into or added as the
 * method's entry. GetXmlCommentsPath then hands the edited XDocument to Swashbuckle as a factory.
 */
using System.Xml.Linq;
using System.Xml.XPath;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Swashbuckle.AspNetCore.SwaggerGen;
using JalraRo.Api.Controller;
using JalraRo.Api.Helpers;
using Microsoft.AspNetCore.Mvc;

namespace JalraRo.Api.OpenApi.Docs
{
    internal static class DocGenerator
    {
        /// <summary>
        /// Builds strings like "Ns.ItemsController.Get(Ns.ItemQuery)": the type's full name, the
        /// method name and the parameter full names joined by ", ". Only types whose direct base is
        /// one of the three controller bases are scanned, so deeper subclasses are skipped.
        /// </summary>
        private static IEnumerable<string> FindControllers(Assembly asm)
        {
            var controllers = new List<string>();

            foreach (var controller in
                     asm.DefinedTypes.Where(a => a.BaseType == typeof(ControllerImBase)
                                                 || a.BaseType == typeof(ControllerImBaseApiPermission)
                                                 || a.BaseType == typeof(ControllerBase)))
            {
                foreach (var method in controller.GetMethods())
                {
                    // Restricting to modules starting with "CYNOVIK." drops inherited framework
                    // methods such as ToString or those of ControllerBase.
                    if (method.IsPublic && !method.IsSpecialName && method.Module.Name.StartsWith("CYNOVIK."))
                    {
                        var param = method.GetParameters();
                        var args = string.Join(", ", param.Select(a => a.ParameterType.FullName).ToArray());

                        controllers.Add($"{controller.FullName}.{method.Name}({args})");
                    }
                }
            }

            return controllers;
        }


        public static void AddGeneratedIMDocs(this SwaggerGenOptions swagger, Assembly asm,
            bool useSimplyIncludeXmlComments = false)
        {
            if (useSimplyIncludeXmlComments)
            {
                foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.xml", SearchOption.TopDirectoryOnly)
                             .ToList())
                {
                    var fileXmlComments = Path.Combine(AppContext.BaseDirectory, file);
                    if (File.Exists(fileXmlComments))
                    {
                        // GetFiles already returns full paths, so Path.Combine gives back file
                        // unchanged. The true argument makes Swashbuckle also use controller class
                        // comments.
                        swagger.IncludeXmlComments(fileXmlComments, true);
                    }
                }
            }
            else
            {
                // Any exception in this branch is swallowed, such as one from a member without a
                // summary element, and then no XML comments are registered for the assembly.
                try
                {
                    var controllers = FindControllers(asm);

                    var docName = asm.GetName().Name + ".xml";

                    var path = Path.Combine(AppContext.BaseDirectory, docName);
                    if (File.Exists(path))
                    {
                        var xml = XDocument.Load(path);

                        if (xml.Root == null)
                            return;

                        var docMember = xml.Root?.Element("members")?.Elements("member");

                        foreach (var controller in controllers)
                        {
                            // "Ns.C.Get(Ns.ItemQuery)" gives "T:Ns.ItemQuery)" here and
                            // "T:Ns.ItemQuery" once the last character is removed, so the lookup
                            // targets the parameter type's documentation.
                            var name = "T:" + controller.Substring(controller.IndexOf('(') + 1);
                            var docs = FindDocs(name.Remove(name.Length - 1));

                            if (docs != null)
                            {
                                // Without an existing "M:" entry for the signature, the parameter
                                // type's entry is renamed and appended as the method's
                                // documentation.
                                var member = docMember.ToList().Find(q => q.Attribute("name")?.Value == "M:" + controller);
                                if (member == null)
                                {
                                    docs.Attribute("name").Value = "M:" + controller;
                                    xml.Root.Element("members").Add(docs);
                                }
                                else
                                {
                                    member.Attribute("name").Value = "M:" + controller;
                                    var summary = docs.Element("summary");
                                    var stock = new List<XElement>();

                                    // Params are rebuilt with name and text only, then stripped
                                    // from the summary so that its Value holds just the summary
                                    // text. Assigning Value flattens the method summary to plain
                                    // text.
                                    foreach (var p in summary.Elements("param"))
                                    {
                                        stock.Add(new XElement(p.Name, p.Value));
                                    }
                                    summary.Elements("param").Remove();

                                    member.Element("summary").Value += summary.Value;
                                    member.Add(stock);
                                }
                            }
                        }

                        swagger.IncludeXmlComments(GetXmlCommentsPath(xml));
                    }
                }
                catch (Exception x)
                {
                }
            }
        }

        /// <summary>
        /// Returns the first member named docName in any XML file under PathHelper.GetBasePath,
        /// subfolders included, and reloads every file on each call. A file that fails to load ends
        /// the search with null.
        /// </summary>
        private static XElement? FindDocs(string docName)
        {
            try
            {
                foreach (var file in Directory.GetFiles(PathHelper.GetBasePath(), "*.xml",
                             SearchOption.AllDirectories))
                {
                    var doc = XDocument.Load(file);

                    if (doc != null)
                    {
                        var member = doc.Root?.Element("members")?.Elements("member")
                            .ToList().Find(q => q.Attribute("name")?.Value == docName);
                        if (member != null)
                            return member;
                    }
                }

                return null;
            }
            catch (Exception x)
            {
                return null;
            }
        }


        /// <summary>
        /// The delegate captures the edited XDocument and returns null unless its root is named
        /// doc.
        /// </summary>
        private static Func<XPathDocument> GetXmlCommentsPath(XDocument xml)
        {
            return () =>
            {
                XPathDocument? xPath = null;
                var element = xml.Element("doc");
                if (element != null)
                    using (var reader = new MemoryStream())
                    {
                        using (var writer = System.Xml.XmlWriter.Create(reader, new System.Xml.XmlWriterSettings
                        {
                            OmitXmlDeclaration = true,
                            Indent = false
                        }))
                        {
                            element.WriteTo(writer);
                        }

                        // The writer's using has already closed it, which flushes its output into
                        // the stream. The position is then rewound so XPathDocument reads from the
                        // start.
                        reader.Position = 0;
                        xPath = new XPathDocument(reader);
                    }

                return xPath;
            };
        }
    }
}
