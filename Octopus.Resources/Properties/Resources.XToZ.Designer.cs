namespace Octopus.Resources.Properties {
    public partial class Resources {

        /// <summary>
        ///   Looks up a localized string similar to -loop variable item list-.
        /// </summary>
        public static string XLoopVariableItemList {
            get {
                return ResourceManager.GetString("XLoopVariableItemList", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Xpath content required. Please input the exact Xpath of element, while using jquery, you can get the Xpath by xpath() function, such as $(&quot;#id&quot;).xpath().
        /// </summary>
        public static string XpathEmptyMsg {
            get {
                return ResourceManager.GetString("XpathEmptyMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid xpath. Please input the exact Xpath of element, while using jquery, you can get the Xpath by xpath() function, such as $(&quot;#id&quot;).xpath().
        /// </summary>
        public static string XPathError {
            get {
                return ResourceManager.GetString("XPathError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For example: $(&quot;#button&quot;).xpath() ==&gt; /body/div[2]/div/div/input[3].
        /// </summary>
        public static string XpathExample {
            get {
                return ResourceManager.GetString("XpathExample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Xpath of element {0}.
        /// </summary>
        public static string XpathOfElement {
            get {
                return ResourceManager.GetString("XpathOfElement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please input the exact xpath of element, while using jquery, you can get xpath by xpath() function, such as $(&quot;#id&quot;).xpath().
        /// </summary>
        public static string XpathTip {
            get {
                return ResourceManager.GetString("XpathTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ------XPath 教程------ XPath 使用路径表达式来选取 XML 文档中的节点或者节点集。这些路径表达式和我们在常规的电脑文件系统中看到的表达式非常相似。 表达式 描述 nodename 选取此节点的所有子节点。 / 从根节点选取。 // 从匹配选择的当前节点选择文档中的节点，而不考虑它们的位置。 . 选取当前节点。 .. 选取当前节点的父节点。 @ 选取属性。 ------示例------ 在下面的表格中，我们已列出了一些路径表达式以及表达式的结果： 路径表达式 结果 bookstore 选取 bookstore 元素的所有子节点。 /bookstore 选取根元素 bookstore。 注释：假如路径起始于正斜杠( / )，则此路径始终代表到某元素的绝对路径！ bookstore/book 选取属于 bookstore 的子元素的所有 book 元素。 //book 选取所有 book 子元素，而不管它们在文档中的位置。 bookstore//book 选择属于 bookstore 元素的后代的所有 book 元素，而不管它们位于 bookstore 之下的什么位置。 //@lang 选取名为 lang 的所有属性。.
        /// </summary>
        public static string XPathTutorial {
            get {
                return ResourceManager.GetString("XPathTutorial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to yes.
        /// </summary>
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You are currently.
        /// </summary>
        public static string YouAreCurrently {
            get {
                return ResourceManager.GetString("YouAreCurrently", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0 times.
        /// </summary>
        public static string ZeroTimes {
            get {
                return ResourceManager.GetString("ZeroTimes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zip.
        /// </summary>
        public static string Zip {
            get {
                return ResourceManager.GetString("Zip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zip code.
        /// </summary>
        public static string ZipCode {
            get {
                return ResourceManager.GetString("ZipCode", resourceCulture);
            }
        }
    }
}
