/*
 * Wraps an integer as an identity compared by value: two instances are equal when they hold the
 * same integer, and that integer also serves as the hash code and the string form.
 */
namespace Nova.Net.Tcp
{
    public class ActiveInfoId
    {
        private int _id;
        //某种程度上讲，这只是id的副本。
        //不过通过ID的属性来获取id，却不需要定义具体的成员函数，
        //避免以后该类的使用带来的不便。
        public int ID
        {
            get { return this._id; }
        }
        public ActiveInfoId(int id)
        {
            this._id = id;
        }

        public override bool Equals(object obj)
        {
            //比较前先检测是否为空
            if (obj != null)
            {
                ActiveInfoId info = obj as ActiveInfoId;
                // An argument of another type becomes null through the as-cast and compares
                // unequal.
                return (info != null && this._id == info._id);
            }
            else
                if (this == null)
                    return true;
                else
                    return false;

        }

        public override int GetHashCode()
        {
            return this._id;
        }
        /// <summary>
        /// 格式化当前类信息成为字符串
        /// </summary>
        /// <returns></returns>
        public override string  ToString()
        {
            return this._id.ToString();
        }

    }
}
