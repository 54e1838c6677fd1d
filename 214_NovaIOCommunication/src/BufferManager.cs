/*
 * Keeps a fixed set of equal-length byte arrays moving between two queues: one holds arrays ready
 * to be filled and the other holds arrays that contain data. The constructor puts every
 * preallocated array in the empty queue. A producer takes one out, fills it and puts it into the
 * full queue, and a consumer later takes it out and returns it to the empty queue. Both queues are
 * guarded by one lock and served oldest first. Dispose drops both queues, so no call may follow
 * it.
 */
using System;
using System.Collections.Generic;


namespace Nova.IO.Communication
{
    public class BufferManager : IDisposable
    {
        public int BufferLength
        {
            get
            {
                return _bufferLength;
            }
        }
        private int _bufferLength = 0;

        private List<Byte[]> _emptybufferArray = null;
        private List<Byte[]> _fullBufferArray = null;
        private object _arrayObj = new object();

        public BufferManager(int bufferCnt, int bufferLength)
        {
            _emptybufferArray = new List<byte[]>();
            _fullBufferArray = new List<byte[]>();

            for (int i = 0; i < bufferCnt; i++)
            {
                _emptybufferArray.Add(new byte[bufferLength]);
            }

            _bufferLength = bufferLength;
        }

        /// <summary>
        /// Removes and returns the first array of the queue chosen by type, or null when that queue
        /// is empty; every value other than BufferType.Empty selects the full queue.
        /// </summary>
        public virtual byte[] GetoutFullBuffer(BufferType type)
        {
            lock (_arrayObj)
            {
                if (type == BufferType.Empty)
                {
                    if (_emptybufferArray.Count > 0)
                    {
                        byte[] buff = _emptybufferArray[0];

                        _emptybufferArray.RemoveAt(0);

                        return buff;
                    }
                }
                else
                {
                    if (_fullBufferArray.Count > 0)
                    {
                        byte[] buff = _fullBufferArray[0];
                        _fullBufferArray.RemoveAt(0);
                        return buff;
                    }
                }
            }

            return null;
        }

        public virtual void PutInBuffer(BufferType type, byte[] buffer)
        {
            lock (_arrayObj)
            {
                if (type == BufferType.Empty)
                {
                    // Contains compares array references, so putting the same array twice stores
                    // it once; putting an array here does not remove it from the other queue.
                    if (!_emptybufferArray.Contains(buffer))
                    {
                        _emptybufferArray.Add(buffer);
                    }
                }
                else
                {
                    if (!_fullBufferArray.Contains(buffer))
                    {
                        _fullBufferArray.Add(buffer);
                    }
                }
            }
        }

        public virtual void Dispose()
        {
            if (_fullBufferArray != null)
            {
                _fullBufferArray.Clear();
                _fullBufferArray = null;
            }

            if (_emptybufferArray != null)
            {
                _emptybufferArray.Clear();
                _emptybufferArray = null;
            }

            GC.Collect();
        }
    }
}
