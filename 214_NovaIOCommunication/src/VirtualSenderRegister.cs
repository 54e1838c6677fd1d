/*
 * Holds five one-byte settings of the virtual sender block at 0xffff0000: screenshot frame rate at
 * offset 0, image send flag at 1, image data source at 2, data send flag at 3 and timeout strategy
 * at 4. The constructor loads offsets 0, 3 and 4 from the image held by the base class, with
 * fallbacks. After the base class accepts a write, WriteData assigns every covered byte through
 * its setter, which raises the matching Setted event. Two save methods push single bytes back to a
 * file through UpdatePartToFile in the base class.
 */
using System;
using log4net;

namespace Nova.IO.Communication
{
    public class VirtualSenderRegister : BaseDataRegister
    {
        /// <summary>
        /// 统一日志实例字段
        /// </summary>
        private readonly log4net.ILog logger =
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The constructor copies this into _baseAddr.
        /// </summary>
        public static readonly uint BaseAddr = 0xffff0000;

        private  uint _screenShotFrameRate = 30;
        /// <summary>
        /// 虚拟截图帧率
        /// </summary>
        public event EventHandler ScreenShotFrameRateSetted = null;

        /// <summary>
        /// IsSendImage and ImageDataSource are not loaded by the constructor, so they stay 0 until
        /// a write covers offset 1 or 2.
        /// </summary>
        private uint _bSendImage = 0;
        /// <summary>
        /// 是否发送视频使能
        /// </summary>
        public event EventHandler IsSendImageSetted = null;

        private uint  _imageDataSource = 0;
        /// <summary>
        /// 视频数据来源
        /// </summary>
        public event EventHandler ImageDataSourceSetted = null;

        private uint _bSendData = 5;
        /// <summary>
        /// 是否发送数据使能
        /// </summary>
        public event EventHandler IsSendDataSetted = null;

        private uint _imageTimeoutStrategy = 0x01;
        /// <summary>
        /// 当虚拟成功后，无图像到达时处理策略
        /// </summary>
        public event EventHandler ImageTimeoutStrategySetted = null;

        /// <summary>
        /// 虚拟截图帧率
        /// </summary>
        public uint ScreenShotFrameRate
        {
            get
            {
                return _screenShotFrameRate;
            }
            set
            {
                _screenShotFrameRate = value;
                if (this.ScreenShotFrameRateSetted != null)
                {
                    this.ScreenShotFrameRateSetted(this, new EventArgs());
                }
            }
        }


        /// <summary>
        /// 是否发送视频使能
        /// </summary>
        public uint IsSendImage
        {
            get
            {
                return _bSendImage;
            }
            set
            {
                // Every assignment is logged at debug level before the event fires.
                _bSendImage = value;
                logger.DebugFormat("得到发送来的消息(5代表图像)：" +  _bSendImage.ToString() );
                if (this.IsSendImageSetted != null)
                {
                    this.IsSendImageSetted(this, new EventArgs());
                }
            }
        }


        /// <summary>
        /// 视频数据来源
        /// </summary>
        public uint ImageDataSource
        {
            get 
            {
                return _imageDataSource;
            }
            set
            {
                _imageDataSource = value;
                if (this.ImageDataSourceSetted != null)
                {
                    this.ImageDataSourceSetted(this, new EventArgs());
                }
            }
        }


        /// <summary>
        /// 是否发送数据使能
        /// </summary>
        public uint IsSendData
        {
            get
            {
                return _bSendData ;
            }
            set
            {
                _bSendData = value;
                if (this.IsSendDataSetted != null)
                {
                    this.IsSendDataSetted(this, new EventArgs());
                }
            }
        }


        /// <summary>
        /// 当虚拟成功后，无图像到达时处理策略
        /// </summary>
        public uint ImageTimeoutStrategy
        {
            get
            {
                return _imageTimeoutStrategy;
            }
            set
            {
                _imageTimeoutStrategy = value;
                if (this.ImageTimeoutStrategySetted != null)
                {
                    this.ImageTimeoutStrategySetted(this, new EventArgs());
                }
            }
        }




        public VirtualSenderRegister(string fileName)
            : base(fileName)
        {
            this._baseAddr = VirtualSenderRegister.BaseAddr;
            // With a null or empty image all field initial values stay in place.
            if (this._registerData != null && this._registerData.Length != 0)
            {
                //虚拟截图帧率
                if (this._registerData.Length != 0)
                {
                    // A stored frame rate of 0 is replaced by 30 here, whereas WriteData accepts 0
                    // unchanged.
                    _screenShotFrameRate = this._registerData[0];
                    if (_screenShotFrameRate == 0)
                        _screenShotFrameRate = 30;
                }

                //是否发送数据使能
                if (this._registerData.Length > 3)
                {
                    // Bytes 3 and 4 are read only when the image is long enough, otherwise 5 and 1
                    // are used: a 4-byte image supplies the data send flag from byte 3 and leaves
                    // the timeout strategy at 1.
                    _bSendData =this._registerData[3];
                }
                else
                {
                    _bSendData = 5;
                }

                //当虚拟成功后，无图像到达时处理策略
                if (this._registerData.Length > 4)
                {
                    _imageTimeoutStrategy = this._registerData[4];
                }
                else
                {
                    _imageTimeoutStrategy = 1;
                }
            }
        }

        public override bool WriteData(int offset, byte[] data)
        {
            bool ret = false;
            ret = base.WriteData(offset, data);
            if (ret)
            {
                int lenth = data.Length;
                int lastOffset = offset + lenth - 1;

                logger.DebugFormat("VirtualSenderRegister的要求开始写数据了..." );

                // The frame rate is updated only by writes that start exactly at offset 0, so
                // data[0] is always the byte for that address.
                if (lastOffset >= 0 && offset == 0)
                {
                    ScreenShotFrameRate = data[0];
                }


                if (lastOffset >= 1 && offset <= 1)
                {
                    // Offsets 1 to 4 use the usual coverage test, with the byte at data[A -
                    // offset]; a write at offset 2 of two bytes sets ImageDataSource from data[0]
                    // and IsSendData from data[1].
                    IsSendImage = data[1 - offset];
                }
                else
                {
                    // Writes that miss offset 1 are only logged here; the remaining checks still
                    // run.
                    logger.DebugFormat("VirtualSenderRegister的要求：lastOffset >= 0x01 && offset <= 0x01,实际 lastOffset："
                        + lastOffset.ToString()+ "，offset："+offset.ToString()  );
                }

                if (lastOffset >= 2 && offset <= 2)
                {
                    ImageDataSource = data[2 - offset];
                }

                if (lastOffset >= 3 && offset <= 3)
                {
                    IsSendData = data[3 - offset]; 
                }

                if (lastOffset >= 4 && offset <= 4)
                {
                    ImageTimeoutStrategy = data[4 - offset]; 
                }
            }
            else
            {
                // A refused write changes nothing and raises no event.
                logger.DebugFormat("VirtualSenderRegister的WriteData的结果为，所以未执行："+ ret.ToString());
            }


            return ret;
        }

        /// <summary>
        /// 用户保存地址为0x03，写入map文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool SaveSendImageFlagToFile(string fileName)
        {
            // Offset 3 is the byte decoded into IsSendData, not the IsSendImage byte at offset 1;
            // offset, last offset and size together name that single byte.
            int offset = 3;
            int lastOffset = 3;
            int size = 1;
            return base.UpdatePartToFile(fileName, offset, lastOffset, size);
        }


        /// <summary>
        /// 用户保存地址为0x04，写入map文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool SaveAfterTimeoutStrategyToFile(string fileName)
        {
            // Offset 4 is the byte decoded into ImageTimeoutStrategy.
            int offset = 4;
            int lastOffset = 4;
            int size = 1;
            return base.UpdatePartToFile(fileName, offset, lastOffset, size);
        }
    }
}
