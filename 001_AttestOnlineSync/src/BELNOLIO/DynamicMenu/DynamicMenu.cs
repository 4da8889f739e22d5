/*
 * Provides an XmlSerializer model of a named menu. DynamicMenu wraps one Menu, which holds
 * MenuItem entries serialized as attributes plus text content. Each MenuItem builds its Parameters
 * attribute from ParameterList and its ModuleId attribute from Module when written, and both
 * setters drop incoming values. ToXML serializes the whole object and returns only the Menu
 * element, ready to be inserted into an existing menu file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceProcess;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Linq;

namespace BELNOLIO.DynamicMenu
{
    public class DynamicMenu
    {
        #region Attributes

        [XmlElement("Menu")]
        public Menu Menu { get; set; }
        #endregion
        public DynamicMenu()
        {
            Menu = new Menu();
        }
        /// <summary>
        /// Serializes through XMLHelper, whose root is the DynamicMenu wrapper. Descendants() on
        /// that root excludes the root itself, so the first descendant is the Menu element that
        /// gets returned.
        /// </summary>
        public XElement ToXML()
        {
            var x = XMLHelper.ToXElement<DynamicMenu>(this);
            var model = x.Descendants().First();
            return model;
        }
    }


    public class Menu
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("meta_company")]
        public string MetaCompany { get; set; }

        [XmlElement("MenuItem")]
        public List<MenuItem> MenuItems { get; set; }

        public Menu()
        {
            MenuItems = new List<MenuItem>();
        }
    }

    public class MenuItem
    {
        public MenuItem()
        {
            ParameterList = new List<Parameter>();
        }
        [XmlAttribute("Path")]
        public string Path { get; set; }

        /// <summary>
        /// Builds the attribute from ParameterList. Each name gets a leading "/" if it lacks one,
        /// then its value if set, then a space. Params company=A and /new with no value give
        /// "/company A /new ". Every Param must be non-null, or StartsWith throws.
        /// </summary>
        [XmlAttribute("Parameters")]
        public string Parameters
        {
            get
            {
                StringBuilder p = new StringBuilder();
                foreach (var pp in ParameterList)
                {
                    p.Append(pp.Param.StartsWith("/") ? pp.Param : "/" + pp.Param);
                    // Only add value if it's set
                    if(!string.IsNullOrEmpty(pp.Value))
                        p.Append(" " + pp.Value);
                    p.Append(" ");
                }

                return p.ToString();
            }
            // The empty setter lets XmlSerializer treat the property as read/write, which it needs
            // to write it; values read back are thrown away.
            set { }
        }

        [XmlIgnore]
        public List<Parameter> ParameterList { get; set; }

        [XmlAttribute("meta_app")]
        public string MetaApp { get; set; }

        [XmlAttribute("meta_company")]
        public string MetaCompany { get; set; }

        [XmlText(typeof(string))]
        public string Content { get; set; }

        [XmlAttribute("ModuleId")]
        public string ModuleId
        {
            // Writes the enum member name, for example "REG_ID_SUPPLIER_INVOICE", not its number.
            get { return this.Module.ToString(); }
            set { }
        }
        /// <summary>
        /// Enums here resolves to the Enums class in this namespace, which holds Modules.
        /// </summary>
        [XmlIgnore]
        public Enums.Modules Module { get; set; }
    }

    public class Parameter
    {
        public string Param { get; set; }
        public string Value { get; set; }

        /// <summary>
        /// Both start null and must be set before Parameters is read, because a null Param throws
        /// there.
        /// </summary>
        public Parameter()
        {
            Param = null;
            Value = null;
        }
    }

}
