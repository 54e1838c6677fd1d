namespace Nova.Data.Resolver
{
    /// <summary>
    /// 以结束标记分包的解析器，用KMP算法查找结束标记
    /// </summary>
    public class ResolverKMP : IResolver
    {
        private readonly byte[] _pattern;
        private readonly int[] _next;

        public ResolverKMP(Packer packer, string endTag)
        {
            _pattern = packer.Coder.GetEncodingBytes(endTag);
            _next = new int[_pattern.Length];
            int k = 0;
            for (int i = 1; i < _pattern.Length; i++)
            {
                while (k > 0 && _pattern[i] != _pattern[k])
                {
                    k = _next[k - 1];
                }
                if (_pattern[i] == _pattern[k])
                {
                    k++;
                }
                _next[i] = k;
            }
        }

        public bool Resolve(byte[] buffer, int length, int offset, ref int findOffset, ref int datagramLength)
        {
            findOffset = offset;
            if (length > buffer.Length)
            {
                length = buffer.Length;
            }
            if (offset >= length || _pattern.Length == 0)
            {
                datagramLength = 0;
                return false;
            }

            int matched = 0;
            for (int i = offset; i < length; i++)
            {
                while (matched > 0 && buffer[i] != _pattern[matched])
                {
                    matched = _next[matched - 1];
                }
                if (buffer[i] == _pattern[matched])
                {
                    matched++;
                }
                if (matched == _pattern.Length)
                {
                    datagramLength = i + 1 - offset;
                    return true;
                }
            }

            datagramLength = length - offset;
            return false;
        }
    }
}
