namespace CoreHelper
{
    /// <summary>
    /// A controller's JSON reply: {"code":0,"msg":"...","data":...}. code 0 is success; data is
    /// the parsed "data" member, whose ToString() gives its JSON text (a string value gives the
    /// text itself).
    /// </summary>
    public class HttpResult
    {
        public int code { get; set; }

        public string msg { get; set; }

        public object data { get; set; }
    }
}
