using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace reg_configurator
{
    /// <summary>
    /// A group node of the association tree (treeVAsso) as FormMain.resx holds it. A binary-serialized
    /// TreeNode keeps neither its Name nor its child nodes under Mono, so the resx holds each group as
    /// text that the converter turns into nodes: the first line "Text|Name" is the group, each further
    /// line "Text|Name" one of its leaves, named ..._&lt;ext&gt; as FormMain.getCurExt reads them.
    /// </summary>
    [TypeConverter(typeof(AssoNode.Converter))]
    public class AssoNode : TreeNode
    {
        public AssoNode(string strLinesArg)
        {
            foreach (string strLine in strLinesArg.Split('\n'))
            {
                string[] astr = strLine.Trim().Split('|');
                if (astr.Length < 2) { continue; }

                if (null == Name || Name.Length < 1) { Text = astr[0]; Name = astr[1]; }
                else { Nodes.Add(astr[1], astr[0]); }
            }
        }

        public class Converter : TypeConverter
        {
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                return (typeof(string) == sourceType) || base.CanConvertFrom(context, sourceType);
            }

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                string str = value as string;
                return (null != str) ? new AssoNode(str) : base.ConvertFrom(context, culture, value);
            }
        }
    }
}
