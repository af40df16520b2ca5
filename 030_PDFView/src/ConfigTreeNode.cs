/*
 * Builds a WinForms tree that mirrors a parser configuration and its PDF structure model, where
 * every node keeps the model object it shows and a NodeType tag. Each constructor creates its own
 * children, so building one top node builds the whole subtree beneath it. Main fields hold a
 * GLOBALS node and a PAGES node, pages hold template fields, and tables hold parameters or default
 * categories. Template fields are coloured by whether any script is set, and CheckField scans a
 * script for table references and matches them against nodes collected with FlattenTree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PDF.Parser.Interfaces;
using WNClassLibrary;
using PDF.ViewModel;
using PDF.Parser.Configs;

namespace PDF.View
{
    public class ConfigTreeNode : TreeNode
    {
        /// <summary>
        /// Set by every constructor. It tells callers which kind of node this is, since the extra
        /// and normal variants share classes.
        /// </summary>
        public NodeType Type;

        public ConfigTreeNode()
        {
        }
    }

    class TableTreeNode : ConfigTreeNode
    {
        public ParserTable Table;

        /// <summary>
        /// When defaults is true, the children are one CategoryTreeNode per default category.
        /// Otherwise they are one ParameterTreeNode per parameter.
        /// </summary>
        public TableTreeNode(ParserTable table, Boolean defaults = false)
        {
            Table = table;
            Name = table.TableName;
            Text = table.TableName;
            Type = NodeType.Table;
            if (defaults)
            {
                if (table.DefaultCategories == null)
                {
                    // The empty list is stored on the table itself, so the table is changed by
                    // building the view.
                    table.DefaultCategories = new List<DefaultCategory>();
                }
                foreach (var category in table.DefaultCategories)
                {
                    Nodes.Add(new CategoryTreeNode(category));
                } 
            }
            else
            {
                foreach (var parameter in table.Parameters)
                {
                    Nodes.Add(new ParameterTreeNode(parameter));
                }
            }
        }
    }

    [Serializable]
    class TemplateFieldNode : ConfigTreeNode
    {
        public TemplateField Tf;

        private PropertyList Choices;
        public PropertyList GetChoices() { return Choices; }

        public TemplateFieldNode(TemplateField tf, NodeType type,PdfStructureModel pdfStructModel)
        {
            Tf = tf;
            Name = tf.TemplateName;
            Text = tf.TemplateName;
            Type = type;
            // Choices are looked up by template name for every field built through this
            // constructor.
            Choices = pdfStructModel.GetPdfFieldChoices(tf.TemplateName);
            // For page fields, every config is searched by index for a field with this name and
            // the same field type that carries any of the three scripts.
            if (type == NodeType.Pagefield)
            {
                var configNames = pdfStructModel.GetConfigNames();
                // The index i of each config name is used as the config index for
                // GetTemplateField, so the result is the list of matching config names.
                var alleZielfelder = configNames.Where((t, i) => (!String.IsNullOrWhiteSpace(pdfStructModel.GetTemplateField(this.Name, i)?.Script)
                                                                 || !String.IsNullOrWhiteSpace(pdfStructModel.GetTemplateField(this.Name, i)?.WritebackScript)
                                                                 || !String.IsNullOrWhiteSpace(pdfStructModel.GetTemplateField(this.Name, i)?.DocScript))
                                                                 && pdfStructModel.GetTemplateField(Name, i)?.Fieldtype == tf.Fieldtype).ToList();

                if (alleZielfelder.Count == 0)
                {
                    // No config has a scripted field of this name and type, so the node is marked
                    // and keeps the field it was given.
                    ForeColor=Color.DarkRed;
                    return;
                }

                if (String.IsNullOrWhiteSpace(tf.Script))
                {
                    // Only Script is tested, so a field with only a writeback or doc script is
                    // still replaced by the matching field of the first config in the list.
                    Tf = pdfStructModel.GetTemplateField(Name,configNames.IndexOf(alleZielfelder[0]));
                }
            }
            else if (String.IsNullOrWhiteSpace(tf.Script) && String.IsNullOrWhiteSpace(tf.WritebackScript) &&  String.IsNullOrWhiteSpace(tf.DocScript))
            {
                // Global and other non-page fields are marked only when all three scripts are
                // empty.
                ForeColor=Color.DarkRed;
            }
        }

        /// <summary>
        /// Runs three scans: bracket references such as "[Kunde.Name]",
        /// TABLEWITHCONDITION(name,...) and TABLE(name). The result is false if any scanned name is
        /// not found. An exception ends the checks, and the value reached so far is returned.
        /// </summary>
        public Boolean CheckField(string script, IEnumerable<TreeNode> tables, IEnumerable<TreeNode> globals)
        {
            var ok = true;
            try
            {
                // The first scan sets ok, and the later scans can only clear it.
                ok=FindString(script, "[", ".", "]", tables, globals);

                if (!FindString(script,"TABLEWITHCONDITION(",",",")",tables,globals))
                {
                    ok = false;
                }

                // Here the delimiter and the end are both ")", so the whole text up to ")" is
                // taken as the table name.
                if (!FindString(script, "TABLE(", ")", ")", tables, globals))
                {
                    ok = false;
                }
            }
            catch
            {
            }
            return ok;
        }
        private bool FindString(string script, string lookfor, string delimiter, string end, IEnumerable<TreeNode> tables, IEnumerable<TreeNode> globals)
        {
            // Spaces and single quotes are removed and the text is upper-cased, so "[ Kunde . Name
            // ]" becomes "[KUNDE.NAME]".
            var substr = script?.Replace(" ", "").Replace("\'","").ToUpper();
            while (!String.IsNullOrWhiteSpace(substr) && substr.Contains(lookfor) && substr.Contains(end))
            {
                // The text is cut to just after the first occurrence of lookfor.
                substr=substr.Substring(substr.IndexOf(lookfor, StringComparison.Ordinal)+lookfor.Length);
                var tablestr=substr.Substring(0, substr.IndexOf(end, StringComparison.Ordinal));
                // A segment without the delimiter is not checked, and the loop moves on to the
                // next lookfor.
                if (delimiter.Equals(end) || tablestr.Contains(delimiter))
                {
                    // For "KUNDE.NAME" with the delimiter ".", the name searched is "KUNDE".
                    var search = !delimiter.Equals(end) ? tablestr.Substring(0, tablestr.IndexOf(delimiter, StringComparison.Ordinal)) : tablestr;
                    if (!FindTable(search,tables,globals))
                    {
                        return false;
                    }
                    // The text is moved past this reference's end marker, so the next pass starts
                    // after it.
                    substr=substr.Substring(substr.IndexOf(end, StringComparison.Ordinal) + end.Length);
                }
            }
            return true;
        }
        /// <summary>
        /// A quoted SELECT or the word LOOKUP passes without a lookup. Any other name must match,
        /// trimmed and case-insensitively, the Name of some node in tables or globals.
        /// </summary>
        private bool FindTable(string search, IEnumerable<TreeNode> tables, IEnumerable<TreeNode> globals)
        {
            if (search.ToUpper().Trim().StartsWith("\"SELECT"))
            {
                return true;
            }
            if (search.ToUpper().Trim().Equals("LOOKUP"))
            {
                return true;
            }

            return tables.Where(n => n.Name.ToUpper().Trim()==search.ToUpper().Trim()).ToList().Count>0||globals.Where(n=>n.Name.ToUpper().Trim()==search.ToUpper().Trim()).ToList().Count>0;

        }
        /// <summary>
        /// Sets no Choices, does no colouring and has no script search. Default fields in
        /// categories use this constructor.
        /// </summary>
        public TemplateFieldNode(TemplateField tf,NodeType type)
        {
            Tf = tf;
            Name = tf.TemplateName;
            Text = tf.TemplateName;
            Type = type;
        }
    }

    public static class SOExtension
    {
        public static IEnumerable<TreeNode> FlattenTree(this TreeView tv)
        {
            return FlattenTree(tv.Nodes);
        }

        /// <summary>
        /// The nodes of this level come first, and then the descendants of each node in turn. For
        /// A(A1) and B, the result is A, B, A1. The sequence is lazy and reads the collection when
        /// enumerated.
        /// </summary>
        public static IEnumerable<TreeNode> FlattenTree(this TreeNodeCollection coll)
        {
            return coll.Cast<TreeNode>()
                .Concat(coll.Cast<TreeNode>()
                    .SelectMany(x => FlattenTree(x.Nodes)));

        }
    }

    class ParameterTreeNode : ConfigTreeNode
    {
        public ParserParameter Parameter;

        public ParameterTreeNode(ParserParameter param)
        {
            Parameter = param;
            Name = Parameter.Name;
            Text = Parameter.Name;
            Type = NodeType.Parameter;
        }
    }

    class MainFieldTreeNode : ConfigTreeNode
    {
        public IParserConfig Config;

        public MainFieldTreeNode(string name, IParserConfig config)
        {
            Config = config;
            Name = name;
            Text = name;
            Type = NodeType.MainField;
            // A null config or a null table list leaves the node without children.
            if (config?.ParserTables == null) return;
            foreach (var parserTable in config.ParserTables)
            {
                Nodes.Add(new TableTreeNode(parserTable));
            }
        }

        /// <summary>
        /// Creates exactly two children, GLOBALS and PAGES. isExtra selects the extra node types
        /// for both.
        /// </summary>
        public MainFieldTreeNode(string name, IParserConfig config, Boolean isExtra, PdfStructureModel structmodel)
        {
            Config = config;
            Name = name;
            Text = name;

            var n = new ConfigTreeNode
            {
                Name = "GLOBALS",
                Text = "GLOBALS",
                Type = isExtra ? NodeType.ExtraMainField : NodeType.MainField
            };

            // The main node itself is always MainField. Only its children carry the extra type.
            Type = NodeType.MainField;
            Nodes.Add(n);

            if (config?.TemplateGlobals != null)
            {
                foreach (var field in config.TemplateGlobals)
                {
                    n.Nodes.Add(isExtra ? new TemplateFieldNode(field, NodeType.ExtraGlobalfield) : new TemplateFieldNode(field, NodeType.Globalfield));
                }
            }

            // PAGES is added even for a null config. It then stays empty.
            var tpTreeNode = new TopPagesTreeNode(config, isExtra, structmodel);
            Nodes.Add(tpTreeNode);

        }
    }

    class PropertiesTreeNode : ConfigTreeNode
    {
        public PropertyList Pl;

        public PropertiesTreeNode(string name, PropertyList pl, PdfStructureModel structmodel)
        {
            Pl = pl;
            Name = name;
            Text = name;
            Type = NodeType.Properties;
            // A null list gives a node without children.
            if (Pl == null) return;
            foreach (var item in Pl.Items)
            {
                Nodes.Add(new PropertyTreeNode(item, structmodel));
            }
        }
    }

    class PropertyTreeNode : ConfigTreeNode
    {
        public PropertyItem Pi;

        public PropertyTreeNode(PropertyItem pi, PdfStructureModel structmodel)
        {
            Pi = pi;
            Name = pi.Key;
            Text = pi.Key;
            Type = NodeType.Property;

            // Only a key equal to "/CONFIGFILES", ignoring case, gets children. These are one
            // table-based main field per config, paired by index.
            if (!pi.Key.ToUpper().Equals("/CONFIGFILES")) return;
            var cns = structmodel.GetConfigNames();
            for (var i = 0; i < cns.Count; i++)
            {
                var mainFieldNode = new MainFieldTreeNode(cns[i], structmodel.GetConfig(i));
                Nodes.Add(mainFieldNode);
            }
        }
    }

    class TopPagesTreeNode : ConfigTreeNode
    {
        public TopPagesTreeNode(IParserConfig config, Boolean isExtra, PdfStructureModel structmodel)
        {
            Name = "PAGES";
            Text = "PAGES";
            Type = isExtra ? NodeType.ExtraMainField : NodeType.MainField;

            // Extra configs show their own pages. Normal configs have their fields regrouped under
            // the model's pages.
            if (config?.TemplatePages == null) return;
            if (isExtra)
            {
                if (config.TemplatePages.Count == 0)
                {
                    TemplatePage tp = new TemplatePage(0);
                    // The new page 0 is added to the config itself, so an extra config never stays
                    // without pages after this.
                    config.TemplatePages.Add(tp);
                    Nodes.Add(new PageTreeNode(tp, NodeType.ExtraTopfield, structmodel));
                    return;
                }

                foreach (var page in config.TemplatePages)
                {
                    Nodes.Add(new PageTreeNode(page, NodeType.ExtraTopfield, structmodel));
                }
            }
            else
            {
                // The regrouped pages are numbered from 0 in model order.
                var count = 0;
                foreach (var seitenFeld in structmodel.GetPages())
                {
                    var tp = new TemplatePage(count, seitenFeld.Name);
                    foreach (var parserField in seitenFeld.GetAllFields())
                    {
                        if (parserField.FieldName == null) continue;
                        foreach (var page in config.TemplatePages)
                        {
                            // The first name match per config page is taken, so a field found on
                            // several config pages is added once for each of them.
                            var tf = page.TemplateFields.FirstOrDefault(x => x.TemplateName.ToUpper().Trim().Equals(parserField.FieldName.ToUpper().Trim()));
                            if (tf != null)
                            {
                                tp.TemplateFields.Add(tf);
                            }
                        }
                    }
                    Nodes.Add(new PageTreeNode(tp, NodeType.Topfield, structmodel));
                    count++;
                }

                {
                    // A collector page numbered 9998 takes every config field whose name is on no
                    // model page. It is always added, even when it is empty.
                    var tp = new TemplatePage(9998, PageTreeNode.NotUsedPageTitle);
                    foreach (var page in config.TemplatePages)
                    {
                        foreach (var templateField in page.TemplateFields)
                        {
                            var found = false;
                            foreach (var parserPage in structmodel.GetPages())
                            {
                                if ((parserPage.GetAllFields().FirstOrDefault(x => x.FieldName != null && x.FieldName.ToUpper().Trim().Equals(templateField.TemplateName.ToUpper().Trim())) != null))
                                {
                                    found = true;
                                }
                            }
                            if (!found)
                            {
                                tp.TemplateFields.Add(templateField);
                            }
                        }
                    }
                    Nodes.Add(new PageTreeNode(tp, NodeType.Topfield, structmodel) { ForeColor = PageTreeNode.NotUsedPageColor });
                    count++;
                }
            }

        }
    }

    class PageTreeNode : ConfigTreeNode
    {
        public TemplatePage Page;
        /// <summary>
        /// PageTreeNode recognises the collector page by comparing its Name with this title.
        /// </summary>
        public static String NotUsedPageTitle = "ǃ Nicht Verwendet ǃ";
        public static Color NotUsedPageColor = Color.Purple;

        public PageTreeNode(TemplatePage tp, NodeType type, PdfStructureModel structmodel)
        {
            Page = tp;
            Name = tp.ToString();
            var index = tp.ToString().IndexOf(')');
            // For the collector page, everything up to and including the first ')' of ToString is
            // dropped. If there is no ')', the whole string is kept.
            Text = tp.Name == NotUsedPageTitle ? tp.ToString().Substring(index + 1) : tp.ToString();
            Type = type;

            foreach (var field in tp.TemplateFields)
            {
                // Topfield pages give Pagefield children, and every other type gives
                // ExtraPagefield. So the search of all configs for scripted fields runs only under
                // normal pages.
                Nodes.Add(new TemplateFieldNode(field, type == NodeType.Topfield ? NodeType.Pagefield : NodeType.ExtraPagefield, structmodel));
            }
        }
    }

    class CategoryTreeNode : ConfigTreeNode
    {
        public DefaultCategory Dc;

        public CategoryTreeNode(DefaultCategory dc)
        {
            Dc = dc;
            Name = dc.When;
            Text = dc.When;
            Type = NodeType.Category;

            // Defaults use the constructor without a model, so they get no choices and no
            // colouring.
            foreach (var field in dc.Defaults)
            {
                Nodes.Add(new TemplateFieldNode(field, NodeType.Defaultfield));
            }
        }
    }
}
