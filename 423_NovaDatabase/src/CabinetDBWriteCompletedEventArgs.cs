using System;

namespace Nova.Database
{
    /// <summary>
    /// 箱体数据库写完成事件的参数：写入的结果。
    /// </summary>
    public class CabinetDBWriteCompletedEventArgs : EventArgs
    {
        private CabinetDBOperateResType _res = CabinetDBOperateResType.DB_OTHERS;

        public CabinetDBWriteCompletedEventArgs(CabinetDBOperateResType Res)
        {
            _res = Res;
        }

        public CabinetDBOperateResType WriteRes
        {
            get { return _res; }
        }
    }
}
