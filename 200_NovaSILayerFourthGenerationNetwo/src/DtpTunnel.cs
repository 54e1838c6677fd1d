/*
 * Wraps a Transceiver bound to one network adapter and turns payloads into Ethernet frames, each a
 * DtpHead carrying the payload length followed by the payload bytes, sent through
 * Transceiver.Send. The constructor opens the pcap device right away, and DestroySelf hands
 * teardown to the transceiver. Commands that expect replies share one rolling sequence counter in
 * 0..0x7FFF. The sender stamps the counter's current value on the command, drops queued replies
 * for that sequence and advances the counter, and the ack readers match replies by sequence and
 * action. Send exceptions are caught and reported as false or null.
 */
namespace Nova.SILayer.FourthGenerationNetworkLayer
{
    using System;
    using Nova.SampleFrameWork.Utilities;
    using BRARARIO.ControllerMode.Interface;
    public class DtpTunnel : IDestroy
    {
        #region Private Constant Fields
        /// <summary>
        /// Built in the constructor with this tunnel's number and released in DestroySelf.
        /// </summary>
        private readonly Transceiver _transceiver;
        private readonly byte _version;
        private readonly ushort _protocol;
        public byte _tunnel;
        private readonly byte _group;
        private readonly byte _priority;
        #endregion

        public Transceiver Transceiver
        {
            get { return _transceiver; }
        }

        public string FirstCascadedReceiverCardMacAddr
        {
            get { return _transceiver.FirstCascadedReceiverCardMacAddr; }
        } 
        #region Private Class Fields

        /// <summary>
        /// Sequence stamped on the next sequenced command. IncrementPackageSequence keeps it in
        /// 0..0x7FFF, and PostCmdWithSequence, SendCmdAndGetAckPackage and WaitCmdAck all read it.
        /// </summary>
        private ushort _packageSequence = 0;

        public DtpTunnel(string adapterName,
            string firstCascadedReceiverCardMacAddr = "",
            string localAddress = "",
            byte tunnel = 0,
            byte group = 0,
            byte priority = 0,
            ushort protocol = 0x0001,
            byte version = 0x01
            )
        {
            _version = version;
            _protocol = protocol;
            _tunnel = tunnel;
            _group = group;
            _priority = priority;

            // The tunnel number is given to the transceiver as well, and InitPcapDevice runs at
            // once, so Send can be called on a tunnel as soon as it is built.
            _transceiver = new Transceiver(adapterName, firstCascadedReceiverCardMacAddr, localAddress, _tunnel);
            _transceiver.InitPcapDevice();
        }

        #endregion

        #region IDestroy
        public void DestroySelf()
        {
            _transceiver.DestroySelf();
        }
        #endregion

        public bool PostData(byte[] data, string dstMac = "")
        {
            // The header fields here are fixed literals, not the tunnel, priority, protocol and
            // version passed to the constructor. The ushort cast keeps only the low 16 bits of the
            // length.
            var head = new Protocol.DtpHead((ushort)data.Length, 0x01, 0x00, 0x00, 0x00, 0x00, 0x00);
            var rawData = new byte[0];
            rawData = ArrayUtils.Append(rawData, head.ToBytes());
            rawData = ArrayUtils.Append(rawData, data);
            // Any exception from Send becomes false, so callers never see the cause.
            try
            {
                _transceiver.Send(rawData, dstMac);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same framing as PostData, with the serialized CmdPackage as the payload. The package
        /// goes out with whatever sequence it was built with, and this tunnel's counter is not
        /// touched.
        /// </summary>
        public bool PostCommand(Protocol.CmdPackage cmdPackage, string dstMac = "")
        {
            var cmd = cmdPackage.ToBytes();
            var head = new Protocol.DtpHead((ushort)cmd.Length, 0x01, 0x00, 0x00, 0x00, 0x00, 0x00);
            var rawData = new byte[0];
            rawData = ArrayUtils.Append(rawData, head.ToBytes());
            rawData = ArrayUtils.Append(rawData, cmd);
            try
            {
                _transceiver.Send(rawData, dstMac);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Wraps after 0x7FFF. For example, 0x7FFF + 1 = 0x8000 is over the limit, so the next
        /// sequence is 0.
        /// </summary>
        private void IncrementPackageSequence()
        {
            _packageSequence++;
            if (_packageSequence > 0X7FFF)
                _packageSequence = 0;
        }

        public bool PostCmdWithSequence(Protocol.TLV[] tlvs, string dstMac = "", byte action = 0, byte group = 0, ushort deviceIndex = 0x0000)
        {
            // The command carries the current sequence; it is incremented before sending, and a
            // later WaitCmdAck with the default sequence looks for this one.
            _transceiver.DropReplies(_packageSequence);
            var cmd = new Protocol.CmdPackage(tlvs, 0, deviceIndex, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, _packageSequence, action).ToBytes();
            // Unlike PostData, this header uses the constructor's tunnel, priority, protocol and
            // version, plus the group given by the caller.
            var head = new Protocol.DtpHead((ushort)cmd.Length, _tunnel, _priority, _protocol, _version, 0x00, group);
            // An empty MAC means the transceiver's first cascaded receiver card.
            if (dstMac == "")
                dstMac = _transceiver.FirstCascadedReceiverCardMacAddr;
            // The counter advances before Send, so a failed send still uses up its sequence.
            IncrementPackageSequence();
            var rawData = new byte[0];
            rawData = ArrayUtils.Append(rawData, head.ToBytes());
            rawData = ArrayUtils.Append(rawData, cmd);
            try
            {
                _transceiver.Send(rawData, dstMac);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A sequence of 0 means "use the last sent sequence", so an ack for a command that really
        /// used sequence 0 cannot be asked for explicitly.
        /// </summary>
        public Protocol.CmdPackage WaitCmdAck(ushort sequence = 0x0000, byte action = 0x00, int timeout = 500)
        {
            if (sequence == 0x0000)
            {
                // Steps back one from the counter. After sending 5 the counter is 6, which gives
                // 5. After sending 0x7FFF the counter has wrapped to 0, which gives 0x7FFF.
                sequence = (ushort)(_packageSequence == 0 ? 0x7FFF : _packageSequence - 1);
            }
            var package = _transceiver.Recv(sequence, timeout);
            // A reply whose sequence or action does not match is treated like a timeout and yields
            // null.
            if (package != null && package.Sequence == sequence && package.Action == action)
            {
                return package;
            }
            return null;
        }

        /// <summary>
        /// Sends one sequenced command and waits for its ack. Returns the ack package, or null on a
        /// send failure, a broadcast, a timeout or a mismatched reply.
        /// </summary>
        public Protocol.CmdPackage SendCmdAndGetAckPackage(Protocol.TLV[] tlvs, string dstMac = "", int timeout = 500, byte group = 0, ushort deviceIndex = 0x0000)
        {
            var command = new Protocol.CmdPackage(tlvs, 0, deviceIndex, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, _packageSequence, 0x00);
            var rawPackage = command.ToBytes();
            var head = new Protocol.DtpHead((ushort)rawPackage.Length, _tunnel, _priority, _protocol, _version, 0x00, group);

            if (dstMac == "")
                dstMac = _transceiver.FirstCascadedReceiverCardMacAddr;

            var rawData = new byte[0];
            rawData = ArrayUtils.Append(rawData, head.ToBytes());
            rawData = ArrayUtils.Append(rawData, rawPackage);
            // Replies still queued for this sequence are dropped before sending, so the Recv below
            // waits for a reply to this send.
            _transceiver.DropReplies(command.Sequence);
            try
            {
                _transceiver.Send(rawData, dstMac);
            }
            catch (Exception)
            {
                return null;
            }
            // The counter advances only after a successful send, so a failed send reuses the same
            // sequence on the next call.
            IncrementPackageSequence();

            // No ack is awaited for the broadcast MAC, so null is returned at once. Callers tell
            // this case apart by checking the MAC, not the null.
            if (dstMac != "FF:FF:FF:FF:FF:FF")
            {
                // A zero or negative timeout falls back to 500.
                if (timeout <= 0)
                    timeout = 500;
                var ackPackage = _transceiver.Recv(command.Sequence, timeout);
                // Only action 0x01 counts as an ack here.
                if (ackPackage != null && ackPackage.Sequence == command.Sequence && ackPackage.Action == 0x01)
                {
                    return ackPackage;
                }
                return null;
            }

            return null;
        }

    }
}
