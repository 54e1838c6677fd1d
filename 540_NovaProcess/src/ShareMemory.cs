using System;
using System.IO.MemoryMappedFiles;

namespace Nova.Process
{
    /// <summary>
    /// 共享内存：a named memory block that the message server and its clients open under the same
    /// name, so that large data travels beside the window messages. The first side to open a name
    /// creates the block with the size it asks for; a side that opens an existing block gets that
    /// block's size, whatever size it asked for.
    /// </summary>
    public class ShareMemory
    {
        private MemoryMappedFile _memFile = null;
        private MemoryMappedViewAccessor _accessor = null;
        private long _size = 0;

        /// <summary>
        /// Creates the block named name with size bytes, or opens it if it already exists.
        /// </summary>
        public void Init(string name, int size)
        {
            Close();
            _memFile = MemoryMappedFile.CreateOrOpen(name, size);
            _accessor = _memFile.CreateViewAccessor(0, 0);
            _size = _accessor.Capacity;
        }

        /// <summary>
        /// Writes length bytes of data at offset. A range that does not fit in the block throws.
        /// </summary>
        /// <returns>0 when written</returns>
        public int Write(int offset, byte[] data, int length)
        {
            CheckOpen();
            if (offset < 0 || length < 0 || length > data.Length || offset + (long)length > _size)
            {
                throw new ArgumentOutOfRangeException("offset", "共享内存写入越界");
            }
            _accessor.WriteArray(offset, data, 0, length);
            return 0;
        }

        /// <summary>
        /// Reads up to length bytes from offset into buffer (enlarged when smaller), but only the
        /// bytes that lie inside the block. total receives the block size and readed the bytes read.
        /// </summary>
        /// <returns>0 when all length bytes were read, 1 when fewer were</returns>
        public int ReadValid(int offset, int length, ref byte[] buffer, ref int total, ref int readed)
        {
            CheckOpen();
            total = (int)_size;
            readed = 0;
            if (offset < 0 || offset >= _size || length <= 0)
            {
                return length == 0 ? 0 : 1;
            }
            int valid = (int)Math.Min(length, _size - offset);
            if (buffer == null || buffer.Length < valid)
            {
                Array.Resize(ref buffer, valid);
            }
            readed = _accessor.ReadArray(offset, buffer, 0, valid);
            return readed == length ? 0 : 1;
        }

        /// <summary>
        /// Releases this side's view of the block. The block itself lives on while another side
        /// still has it open.
        /// </summary>
        public void Close()
        {
            if (_accessor != null)
            {
                _accessor.Dispose();
                _accessor = null;
            }
            if (_memFile != null)
            {
                _memFile.Dispose();
                _memFile = null;
            }
            _size = 0;
        }

        private void CheckOpen()
        {
            if (_accessor == null)
            {
                throw new InvalidOperationException("共享内存未打开");
            }
        }
    }
}
