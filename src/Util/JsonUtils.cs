/*
 * Serializes and deserializes the configuration record with Newtonsoft.Json and moves the JSON
 * text to and from disk as UTF-8. DoMainToJson produces indented text that WriteJsonFile can
 * store, and ReadJsonFile returns text that JsonToDoMain turns back into a typed object. The file
 * methods close their streams and rethrow on failure, leaving error handling to callers.
 */
using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using QRCode_Reader.Configer;

namespace QRCode_Reader.Util
{
    /// <summary>
    /// Only static helpers, with no instance state.
    /// </summary>
    class JsonUtils
    {
        /// <summary>  
        /// 对象序列化JSON  
        /// </summary>  
        /// <param name="jsonObject">json对象</param>  
        /// <returns>json字符串</returns>  
        public static string DoMainToJson(Object jsonObject)
        {
            // The object is serialized compactly first, then parsed again by FormatJsonString only
            // to re-indent it.
            string jsonString = JsonConvert.SerializeObject(jsonObject);
            return FormatJsonString(jsonString);
        }

        /// <summary>  
        /// JSON反序列化为对象  
        /// </summary>  
        /// <typeparam name="T"></typeparam>  
        /// <param name="json"></param>  
        /// <returns></returns>  
        public static Object JsonToDoMain<T>(string json)
        {
            // The typed result is returned as object, so callers must cast it; a JSON null literal
            // yields null.
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>  
        /// JSON字符串格式化（缩进）  
        /// </summary>  
        /// <param name="str"></param>  
        /// <returns></returns>  
        public static string FormatJsonString(string str)
        {
            JsonSerializer serializer = new JsonSerializer();
            TextReader tr = new StringReader(str);
            JsonTextReader jtr = new JsonTextReader(tr);
            // Parses the text into a generic object tree. If that tree is null, as for the text
            // "null", the input is returned unchanged instead of being reformatted with four-space
            // indentation.
            object obj = serializer.Deserialize(jtr);
            if (obj != null)
            {
                StringWriter textWriter = new StringWriter();
                JsonTextWriter jsonWriter = new JsonTextWriter(textWriter)
                {
                    Formatting = Formatting.Indented,
                    Indentation = 4,
                    IndentChar = ' '
                };
                serializer.Serialize(jsonWriter, obj);
                return textWriter.ToString();
            }
            else
            {
                return str;
            }
        }
        /// <summary>  
        /// 判断json文件是否存在  
        /// </summary>  
        /// <param name="path"></param>  
        /// <returns></returns>  
        public static Boolean IsExists(string path)
        {
            if (System.IO.File.Exists(path))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 写入json文件
        /// </summary>
        /// <param name="jsonStr">jsonStr</param>
        /// <param name="jsonPath">jsonPath</param>
        public static void WriteJsonFile(string jsonStr, string jsonPath)
        {
            FileStream fs = null;
            StreamWriter sw = null;
            try
            {
                // FileMode.Create truncates an existing file, so each write replaces the whole
                // file.
                fs = new FileStream(jsonPath, FileMode.Create, FileAccess.Write);
                // With Encoding.UTF8 the writer emits a byte order mark, which the UTF-8 reader in
                // ReadJsonFile recognizes and drops.
                sw = new StreamWriter(fs,Encoding.UTF8);
                sw.Write(jsonStr);
                sw.Flush();
                if (sw != null)
                    sw.Close();
 
                if (fs != null)
                    fs.Close();

            }
            catch (Exception ex)
            {
                // 关闭文件
                if (sw != null)
                    sw.Close();

                if (fs != null)
                    fs.Close();

                // The streams are closed before the exception is rethrown, so the caller still
                // sees the original exception type.
                throw ex;
            }
        }
        /// <summary>  
        /// 载入json文件  
        /// </summary>  
        /// <param name="jsonPath"></param>  
        /// <returns></returns>  
        public static string ReadJsonFile(string jsonPath)
        {
            FileStream fs = null;
            StreamReader sr = null;
            try
            {

                // FileMode.Open throws when the file is missing; the exception is rethrown below
                // after cleanup.
                fs = new FileStream(jsonPath, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(fs, Encoding.UTF8);
                  
                string jsonStr = sr.ReadToEnd();

                if (sr != null)
                    sr.Close();

                if (fs != null)
                    fs.Close();

                return jsonStr;

            }
            catch (Exception ex)
            {
                // 关闭文件
                if (sr != null)
                    sr.Close();

                if (fs != null)
                    fs.Close();

                throw ex;
            }
        }


    }
}
