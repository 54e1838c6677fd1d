namespace SyveTra.ChipToolChainDIP
{
    /// <summary>
    /// 步骤的执行结果
    /// </summary>
    public class DoStepResult
    {
        /// <summary>
        /// 执行结果.
        /// </summary>
        /// <param name="isSuccessed"> 执行结果，执行是否成功。</param>
        /// <param name="result"> 执行的结果.</param>
        /// <param name="msg"> 错误消息.</param>
        public DoStepResult(bool isSuccessed,object result,string msg="")
        {
            this.IsSuccessed = isSuccessed;
            this.Result = result;
            this.Message = msg;
        }

        /// <summary>
        /// 是否成功.
        /// </summary>
        public bool IsSuccessed { get; }
        /// <summary>
        /// 执行的结果
        /// </summary>
        public object Result { get; }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string Message { get; }

        /// <summary>
        /// Returns default(T) when Result is null or not a T, so a null reference or a value-type
        /// zero can mean either "no match" or a real zero result.
        /// </summary>
        public T GetData<T>()
        {
            var obj = Result;
            // A null Result never matches the pattern, even when T is a reference type.
            if (obj is T data)
            {
                return data;
            }

            return default(T);
        }
    }

}
