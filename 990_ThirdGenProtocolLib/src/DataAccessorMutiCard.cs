using BRARARIO.ControllerMode.Equipment;

namespace ThirdGenProtocolLib
{
    /// <summary>
    /// The data accessor for a controller that drives several output cards (the newer network
    /// protocol): its packets address the output card that is worked on
    /// (SelectedEquipmentManager.CardId) instead of the equipment's sender.
    /// </summary>
    public class DataAccessorMutiCard : DataAccessor
    {
        protected override byte GetSenderAddr(AbstractEquipment equipment)
        {
            int cardId = SelectedEquipmentManager.Instance.CardId;
            return cardId >= 0 ? (byte)cardId : base.GetSenderAddr(equipment);
        }
    }
}
