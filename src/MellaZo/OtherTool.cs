/*
 * Provides static helpers for reading an enum member's Description attribute, parsing XML config
 * text into nested string dictionaries cached by root name, wrapping such a dictionary for keyed
 * and list access, and formatting dates, save times and large numbers as Chinese strings. The
 * XmlLoad overloads share one static cache keyed by rootName. The first load of a name fixes what
 * later path, stream and text loads return, and only the byte-array overload replaces it. XmlData
 * built from a name reads that cache through GetData, so a matching load must run before it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace MellaZo
{
    /// <summary>
    /// 枚举解析器
    /// </summary>
    public static class OtherTool
    {
        public static string GetEnumDescription(Enum enumValue)
        {
            string str = enumValue.ToString();
            // A value with no single named member, such as a flags combination or an undefined
            // number, gives a name GetField cannot match, so field is null and the name is returned.
            System.Reflection.FieldInfo field = enumValue.GetType().GetField(str);
            if (field == null) return str;
            // Only the first DescriptionAttribute is used. A member marked [Description("Gold")]
            // returns "Gold", and an unmarked member falls back to the member name from ToString.
            object[] objs = field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (objs == null || objs.Length == 0) return str;
            DescriptionAttribute da = (DescriptionAttribute)objs[0];
            return da.Description;
        }

    }
    //xml数据拓展类
    public static partial class XmlLoad
    {
        const string Xml_ABPacket_Name = "";
        /// <summary>
        /// Name of the document's root element. Every loader expects the layout Config, then a
        /// rootName child, then repeated rootName elements inside that child.
        /// </summary>
        const string XmlNodeName = "Config";


        /// <summary>
        /// Entries are keyed only by rootName, not by path or content, and nothing here removes
        /// them. Two documents that share a root name cannot both be cached; values are stored as
        /// object and cast back with as.
        /// </summary>
        static Dictionary<string, object> XmlDic;//将xml读出的数据保存一份，以免重复读取影响效率
        public static Dictionary<string, Dictionary<string, string>> Load(string path, string rootName)
        {
            if (XmlDic == null) XmlDic = new Dictionary<string, object>();
            // A cache hit returns the earlier result even when path names a different file, and
            // the file is not opened at all.
            if (XmlDic.ContainsKey(rootName)) return XmlDic[rootName] as Dictionary<string, Dictionary<string, string>>;
            //读取xml
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // With no resolver set, references to external DTDs or entities are not fetched while
            // the document loads.
            doc.XmlResolver = null;
            // Malformed XML throws here. A missing Config or rootName child makes SelectSingleNode
            // return null, so the chained call below throws NullReferenceException before anything
            // is cached.
            doc.Load(path);

            //获取所有节点
            var rows = doc.SelectSingleNode(XmlNodeName).SelectSingleNode(rootName).SelectNodes(rootName);


            //生成所有节点的数据字典
            Dictionary<string, Dictionary<string, string>> dic = GetXmlElementDictionary(rows);
            // Add cannot meet an existing key here, because the ContainsKey check above has
            // already returned for cached names.
            XmlDic.Add(rootName, dic);
            return dic;
        }
        /// <summary>
        /// Reads only from the cache and never loads anything. It logs an error and returns null
        /// when no earlier load has stored rootName.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> GetData(string rootName)
        {
            if (XmlDic == null) XmlDic = new Dictionary<string, object>();
            if (XmlDic.ContainsKey(rootName)) return XmlDic[rootName] as Dictionary<string, Dictionary<string, string>>;
            UnityEngine.Debug.LogError("Not Find " + rootName);
            return null;
        }
        /// <summary>
        /// Takes over the caller's stream: it is closed after parsing, so the caller must not reuse
        /// it.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> Load(System.IO.Stream path, string rootName)
        {
            if (path == null)
                return null;
            if (XmlDic == null) XmlDic = new Dictionary<string, object>();
            if (XmlDic.ContainsKey(rootName))
            {
                // The caller's stream is closed on a cache hit too.
                path.Close();
                return XmlDic[rootName] as Dictionary<string, Dictionary<string, string>>;
            }
            //读取xml
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);
            path.Close();
            //获取所有节点
            var rows = doc.SelectSingleNode(XmlNodeName).SelectSingleNode(rootName).SelectNodes(rootName);


            //生成所有节点的数据字典
            Dictionary<string, Dictionary<string, string>> dic = GetXmlElementDictionary(rows);
            XmlDic.Add(rootName, dic);
            return dic;
        }
        /// <summary>
        /// Unlike the other loaders, this overload always parses the bytes and overwrites any
        /// cached entry, so it can refresh data stored earlier under the same rootName.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> Load(byte[] path, string rootName)
        {
            if (path == null)
                return null;
            if (XmlDic == null) XmlDic = new Dictionary<string, object>();
            //读取xml
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;
            doc.Load(new System.IO.MemoryStream(path));
            //获取所有节点
            var rows = doc.SelectSingleNode(XmlNodeName).SelectSingleNode(rootName).SelectNodes(rootName);


            //生成所有节点的数据字典
            Dictionary<string, Dictionary<string, string>> dic = GetXmlElementDictionary(rows);
            // The index assignment replaces the old dictionary, where Add would throw on the
            // existing key.
            if (XmlDic.ContainsKey(rootName))
            {
                XmlDic[rootName] = dic;
                return XmlDic[rootName] as Dictionary<string, Dictionary<string, string>>;
            }

            XmlDic.Add(rootName, dic);
            return dic;
        }
        /// <summary>
        /// 将特性转换为字典形式
        /// </summary>
        /// <param name="atbs"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetXmlAttributesDictioary(System.Xml.XmlAttributeCollection atbs)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            // Attribute names are unique within one element, so Add does not meet duplicates. For
            // example, id="3" becomes the entry "id" to "3".
            for (int i = 0; i < atbs.Count; i++)
            {
                data.Add(atbs[i].Name, atbs[i].Value);
            }
            return data;
        }

        /// <summary>
        /// 从bundle包中读取设定好的XML
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> LoadByString(string str, string rootName)
        {
            if (XmlDic == null) XmlDic = new Dictionary<string, object>();
            if (XmlDic.ContainsKey(rootName)) return XmlDic[rootName] as Dictionary<string, Dictionary<string, string>>;

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;

            // The cache is checked before str, so a cached rootName is returned even for a null
            // str. Only an uncached name with null str gives null.
            if (str != null)
            {
                doc.LoadXml(str);
            }
            else
            {
                return null;
            }


            //获取所有节点
            var rows = doc.SelectSingleNode(XmlNodeName).SelectSingleNode(rootName).SelectNodes(rootName);


            //生成所有节点的数据字典
            Dictionary<string, Dictionary<string, string>> dic = GetXmlElementDictionary(rows);
            XmlDic.Add(rootName, dic);
            return dic;
        }
    }
    /// <summary>
    /// Wraps a parsed dictionary of rows, each row being an inner name-to-value dictionary, for
    /// lookup by key and for list access.
    /// </summary>
    public class XmlData
    {
        public Dictionary<string, Dictionary<string, string>> data;

        /// <summary>
        /// Throws NullReferenceException when data is null, as happens after the name constructor
        /// finds nothing in the cache.
        /// </summary>
        public int Count { get { return data.Count; } }
        /// <summary>
        /// Built lazily from data.Values on the first read of dataList and not rebuilt afterwards.
        /// Rows added to data later are missing from the list until dataList is set again.
        /// </summary>
        List<Dictionary<string, string>> datalist;
        /// <summary>
        /// 将字典化的数据转换成列表，
        /// </summary>
        /// <returns></returns>
        public List<Dictionary<string, string>> dataList { get { if (datalist == null) toList(); return datalist; } set { datalist = value; } }

        /// <summary>
        /// The getter throws KeyNotFoundException for an unknown key. The setter is private, so
        /// outside code changes rows only through the public data field.
        /// </summary>
        public Dictionary<string, string> this[string str]
        {
            get
            {
                return data[str];
            }
            private set
            {
                data[str] = value;
            }
        }

        public XmlData(Dictionary<string, Dictionary<string, string>> temp)
        {
            data = temp;
        }
        /// <summary>
        /// Keeps the cached dictionary itself rather than a copy, so edits through data also change
        /// what XmlLoad returns for that name.
        /// </summary>
        public XmlData(string xmlName)
        {
            data = XmlLoad.GetData(xmlName);
        }
        void toList()
        {
            datalist = new List<Dictionary<string, string>>();
            // List order follows the dictionary's enumeration order of Values.
            datalist = data.Values.ToList<Dictionary<string, string>>();
        }
        ~XmlData()
        {
            if (datalist != null)
                datalist.Clear();
        }
    }

    public static class ToolExent
    {
        /// <summary>
        /// Logs each interface's description and returns the physical address of the first
        /// interface whose address string is non-empty. An interface described as "en0" is taken at
        /// once. The result is hex digits without separators, or an empty string when no interface
        /// has an address.
        /// </summary>
        public static string GetMacAddress()
        {
            string strMac = "";

            foreach (System.Net.NetworkInformation.NetworkInterface n in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                UnityEngine.Debug.Log(n.Description);
                if (n.Description == "en0")
                {
                    strMac = n.GetPhysicalAddress().ToString();
                    break;
                }
                strMac = n.GetPhysicalAddress().ToString();
                if (strMac != "")
                {
                    break;
                }
            }
            return strMac;
        }
        /// <summary>
        /// Keeps only the date parts and drops the time of day. SaveTimeParse below builds the same
        /// value without extension syntax.
        /// </summary>
        public static SaveDataPacket.SaveTime toSaveTime(this DateTime target)
        {
            return new SaveDataPacket.SaveTime { Day = target.Day, Month = target.Month, Year = target.Year };
        }
        public static SaveDataPacket.SaveTime SaveTimeParse(DateTime date)
        {
            return new SaveDataPacket.SaveTime { Day = date.Day, Month = date.Month, Year = date.Year };
        }

        /// <summary>
        /// The year is shown offset by 1900, e.g. 15 March 2024 gives the prefix + "124年3月15日".
        /// ToString(SaveTime, 1) prints the same year.
        /// </summary>
        public static string ToCnString(this DateTime date)
        {
            return "考拉" + (date.Year - Unit.offsetYear) + "年" + date.Month + "月" + date.Day + "日";
        }
        /// <summary>
        /// The DateTime constructor throws ArgumentOutOfRangeException when the stored year, month
        /// and day do not form a real date.
        /// </summary>
        public static DateTime ToDateTime(this SaveDataPacket.SaveTime trage)
        {
            return new DateTime(trage.Year, trage.Month, trage.Day);
        }
        #region 浮点数转字符串方法
        /// <summary>
        /// double 类型数据转换程 XX万XX亿 格式的字符串
        /// </summary>
        /// <param name="value"></param>
        /// <param name="fromat">格式化参数</param>
        /// <returns></returns>
        public static string ToUnitString(this double value, string fromat = "")
        {
            string str = "";
            // Values under 100000, negatives included, print as whole numbers with F0 rounding, so
            // 99999.6 gives "100000". From 100000 up to 100000000 the value is divided by 10000,
            // so 123456 gives "12.3456万" with the default F4. Larger values are divided by
            // 100000000, so 250000000 gives "2.5000亿".
            if (value < 100000)
            {
                str = value.ToString("F0");
            }
            else if (value >= 100000 && value < 100000000)
            {
                double temp = value / 10000d;
                str = temp.ToString(fromat == "" ? "F4" : fromat) + "万";
            }
            else
            {
                double temp = value / 100000000d;
                str = temp.ToString(fromat == "" ? "F4" : fromat) + "亿";
            }
            return str;
        }
        public static string ToUnitString(this long value, string fromat = "")
        {
            string str = "";
            // Same thresholds and default format as the double overload. The 万 and 亿 branches
            // divide in double, so only whole-number output comes straight from the long.
            if (value < 100000)
            {
                str = value.ToString("F0");
            }
            else if (value >= 100000 && value < 100000000)
            {
                double temp = value / 10000d;
                str = temp.ToString(fromat == "" ? "F4" : fromat) + "万";
            }
            else
            {
                double temp = value / 100000000d;
                str = temp.ToString(fromat == "" ? "F4" : fromat) + "亿";
            }
            return str;
        }
        /// <summary>
        /// float 类型数据转换程 XX万XX亿 格式的字符串
        /// </summary>
        /// <param name="value"></param>
        /// <param name="fromat">格式化参数</param>
        /// <returns></returns>
        public static string ToUnitString(this float value, string fromat = "")
        {
            string str = "";
            // The float is promoted to double before dividing, so any rounding already held in the
            // float carries into the shown digits.
            if (value < 100000)
            {
                str = value.ToString("F0");
            }
            else if (value >= 100000 && value < 100000000)
            {
                double temp = value / 10000d;
                str = temp.ToString(fromat == "" ? "F4" : fromat) + "万";
            }
            else
            {
                double temp = value / 100000000d;
                str = temp.ToString(fromat == "" ? "F4" : fromat) + "亿";
            }
            return str;
        }
        /// <summary>
        /// int 类型数据转换程 XX万XX亿 格式的字符串
        /// </summary>
        /// <param name="value"></param>
        /// <param name="fromat">格式化参数</param>
        /// <returns></returns>
        public static string ToUnitString(this int value, string fromat = "")
        {
            string str = "";
            // An int tops out near 21.4748亿, so the 亿 branch covers values from 100000000 up to
            // that limit.
            if (value < 100000)
            {
                str = value.ToString("F0");
            }
            else if (value >= 100000 && value < 100000000)
            {
                double temp = value / 10000d;
                str = temp.ToString(fromat == "" ? "F4" : fromat) + "万";
            }
            else
            {
                double temp = value / 100000000d;
                str = temp.ToString(fromat == "" ? "F4" : fromat) + "亿";
            }
            return str;
        }
        #endregion

        /// <summary>
        /// The extra int argument keeps this from clashing with object.ToString(). 0 gives month
        /// and day, 1 gives prefix, year, month and day, and 2 gives prefix, year and month. Any
        /// other i returns an empty string. Year is printed with the 1900 offset, as ToCnString does.
        /// </summary>
        public static string ToString(this SaveDataPacket.SaveTime Trage, int i)
        {
            string str = "";
            switch (i)
            {
                case 0:
                    str = Trage.Month + "月" + Trage.Day + "日";
                    break;
                case 1:
                    str = "考拉" + (Trage.Year - Unit.offsetYear) + "年" + Trage.Month + "月" + Trage.Day + "日";
                    break;
                case 2:
                    str = "考拉" + (Trage.Year - Unit.offsetYear) + "年" + Trage.Month + "月";
                    break;
            }
            return str;
        }
    }

}
