/*
 * Decides whether this installation counts as registered and contacts a web activation endpoint.
 * GetMi builds a machine string from WMI processor, BIOS and baseboard values. writeDat stores
 * that string in a binary file, and readDat reports registration only when the file's first string
 * equals it. Reg sends the license key as query parameters, parses the JSON reply into
 * ActivationResponse and reports the outcome in a message box. Tip rereads the file to choose the
 * title text.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Web;
using System.Collections.Specialized;
using System.Runtime.Serialization.Json;
using System.IO;
using System.IO.IsolatedStorage;
using System.Text;
using System.Management;
using PDFtoTxt;
using PDFtoTxt.Helper;

namespace PDFtoTxt.Helper
{
    /// <summary>
    /// Maps the JSON keys of the activation reply onto properties; any key missing from the reply
    /// leaves its property at the default (false, 0 or null).
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class ActivationResponse
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "activated")]
        public bool Activated { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "instance")]
        public int Instance { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "message")]
        public string Message { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "timestamp")]
        public int Timestamp { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "sig")]
        public string Sig { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "code")]
        public string ErrorCode { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "error")]
        public string ErrorMessage { get; set; }
    }

    class Active
    {
        #region 变量

        /// <summary>
        /// Computed once, when the class is first used; it must stay above regInfo, because static
        /// initializers run in declaration order and readDat compares against this value.
        /// </summary>
        internal static string machineCode { get; set; } = GetMi();  //机器码

        /// <summary>
        /// Evaluated once at type initialization and never recomputed by writeDat, so Tip, which
        /// rereads the file, is the way to see a later change.
        /// </summary>
        internal static bool regInfo { get; set; } = readDat(PDF.Config.regPath);//是否注册

        private class Tips
        {
            internal const string registedTip = "All PDF Converter Pro(Registered)";
            internal const string unregistedTip = "All PDF Converter Pro(Unregistered)";

            internal const string registerSuccessTip = "Register Successfully. Now you can convert your PDF documents to anything without limitation.";//注册成功
            internal const string registerFailTip = "Sorry, you have entered invalid licensed e-mail or registration code! Please check your registration information again and try again. \nYou can get help from www.converter-vendor.example";//注册失败

            internal const string httpTimeout = "Request sever timeout, please check network.";
            internal const string programError = "Program error, please contact the service.";
            internal const string serverError = "Server error, please try later or contact the service.";

            internal const string snIllegal = "Invalid licensed e-mail or registration code, please check your registration information again and try again.\nYou can get help from www.converter-vendor.example";                 //注册码非法
            internal const string snValidatedByOtherMachine = "The Registration code has been actived by other computer, please get a new one.";   //已经被其他电脑验证
            internal const string snOverLimit = "The Registration code has been actived up to active limit, please get a new one.";                //超出激活限制
            internal const string freeTrialLimiation = "Sorry, you have used up 10 times with our prodcut, please purchase a license and enjoy lifetime services.";           //免费试用限制
            internal const string snExpired = "The Registration code has been expired.";                                                            //注册码过期
        }

        #endregion

        #region 方法
        /// <summary>
        /// 激活注册
        /// </summary>
        /// <param name="licenseKye">注册信息</param>
        /// <returns></returns>
        internal static bool Reg(string licenseKye)
        {
            // Port -1 makes UriBuilder leave the port out of the built URL.
            UriBuilder activationUrl = new UriBuilder("http://converter-vendor.example/blog/") { Port = -1 };

            string licenseKey = licenseKye;
            string productId = "YOUR_PRODUCT_ID";
            string productEmail = "support@converter-vendor.example";
            // The base URL has no query, so this starts as an empty collection whose ToString
            // URL-encodes each pair, e.g. a key "A B" is sent as "A+B".
            NameValueCollection fullQuery = HttpUtility.ParseQueryString(activationUrl.Query);
            fullQuery["wc-api"] = "software-api";
            fullQuery["request"] = "activation";
            fullQuery["license_key"] = licenseKey;
            fullQuery["product_id"] = productId;
            fullQuery["email"] = productEmail;
            activationUrl.Query = fullQuery.ToString();

            string url = activationUrl.ToString();
            Console.WriteLine("activation request:");
            // GetLeftPart(Path) logs only scheme, host and path, so the query holding the license
            // key is not written to the console.
            Console.WriteLine(activationUrl.Uri.GetLeftPart(UriPartial.Path));

            try
            {
                WebClient wc = new WebClient();
                // Blocks until the reply arrives; network failures surface as exceptions handled
                // by the catch below.
                string str = wc.DownloadString(url);
                DataContractJsonSerializer obj = new DataContractJsonSerializer(typeof(ActivationResponse));
                // ASCII encoding turns any non-ASCII character in the reply into '?' before
                // parsing.
                using (var ms = new MemoryStream(Encoding.ASCII.GetBytes(str)))
                {
                    ActivationResponse u = (ActivationResponse)obj.ReadObject(ms);
                    Console.WriteLine("Activation: " + (u.Activated).ToString());
                    // The result rests on the error fields alone: failure needs both error and
                    // code non-empty, and a reply with only one of them, or neither, returns true
                    // whatever Activated says.
                    if (!String.IsNullOrEmpty(u.ErrorMessage) && !String.IsNullOrEmpty(u.ErrorCode))
                    {
                        MessageBox.Show("Could not activate product： " + u.ErrorMessage, "Register Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    else
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Network, parse and cast failures all end here, so the caller sees the same false
                // as for a rejected key.
                MessageBox.Show("An error occured. Could not activate the license: " + ex.Message, "Register Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }

        /// <summary>
        /// 写文件
        /// </summary>
        internal static void writeDat(string datPath)
        {
            // OpenOrCreate does not truncate, so a longer earlier file keeps trailing bytes;
            // readDat reads only the first string, so they are ignored.
            FileStream F = new FileStream(datPath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            BinaryWriter BWriter = new BinaryWriter(F);
            string mc = machineCode;

            // BinaryWriter writes the string with a length prefix, which ReadString in readDat
            // relies on.
            BWriter.Write(mc);
            int a = Convert.ToInt32(BWriter.BaseStream.Length);
            F.Close();
            BWriter.Close();

            if (File.Exists(datPath))
            {
                FileInfo inf = new FileInfo(datPath);
                // Assigning Hidden replaces the file's other attributes instead of adding to them.
                inf.Attributes = FileAttributes.Hidden;
            }
        }

        /// <summary>
        /// 读文件
        /// </summary>
        /// <param name="datPath"></param>
        /// <returns></returns>
        internal static bool readDat(string datPath)
        {
            // A missing file means unregistered without opening anything.
            if (!File.Exists(datPath))
                return false;
            using (FileStream F = new FileStream(datPath, FileMode.OpenOrCreate, FileAccess.Read))
            {
                BinaryReader BReader = new BinaryReader(F);
                // An empty or truncated file makes ReadString throw EndOfStreamException; nothing
                // here catches it, and when this runs from the regInfo initializer the error
                // surfaces as a type initialization failure.
                string codetemp = BReader.ReadString().ToString();

                if (codetemp == machineCode)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// 获取机器码
        /// </summary>
        /// <returns></returns>
        private static string GetMi()
        {
            // Appends processor IDs, then BIOS serials, then baseboard serials, one per returned
            // object; e.g. "X", "Y", "Z" give "XYZ", and a null property adds nothing.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_Processor");
            string mi = "";
            foreach (ManagementObject o in searcher.Get())
            {
                mi += o.GetPropertyValue("ProcessorId");

            }
            // The same searcher is reused by swapping its query; each Get runs the new query.
            searcher.Query = new ObjectQuery("select * from Win32_BIOS");
            foreach (ManagementObject manageOjb in searcher.Get())
            {
                mi += manageOjb.GetPropertyValue("SerialNumber");

            }
            searcher.Query = new ObjectQuery("select * from Win32_BaseBoard");
            foreach (ManagementObject manageOjb in searcher.Get())
            {
                mi += manageOjb.GetPropertyValue("SerialNumber");
            }
            return mi;
        }

        /// <summary>
        /// 提示
        /// </summary>
        /// <returns></returns>
        internal static string Tip()
        {
            // Reads the file on every call, so a writeDat made since startup is reflected here.
            if (readDat(PDF.Config.regPath))
            {
                return Active.Tips.registedTip;
            }
            else
            {
                return Active.Tips.unregistedTip;
            }
        }

        #endregion
    }

}
