// Stand-in for the outside Cobra.Util library: reads settings XML, written with its schema, into a data set.
using System.Data;
using System.IO;

namespace Cobra.Util
{
    public static class PluginParam
    {
        public static void ReadXml(DataSet dataSet, string xml)
        {
            dataSet.ReadXml(new StringReader(xml), XmlReadMode.ReadSchema);
        }
    }
}
