/*
 * Keeps one shared, lazily created holder for the cinema gamma operations and picks the
 * ICinemaGammaCorrect implementation from the connection mode of the selected equipment. UDP and
 * COM get CNMGammaV4, while URL and SCANBOARD get CNMGammaV3. Any other mode leaves CNMGamma null.
 * Calling SetCommand again replaces CNMGamma according to the mode current at that moment.
 */
using FourthGenProtocolLib;
using ProtocalLibComomon;
namespace CinemaGammaCorrect
{
    public class CNMGammaComm
    {
        private static CNMGammaComm instance = null;
        public static CNMGammaComm Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check under
                // syncRoot stops two threads that both saw null from each building an instance.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new CNMGammaComm();
                        }
                    }
                }
                return instance;
            }
        }

        public ProtocalLibComomon.ICinemaGammaCorrect CNMGamma = null;

        private CNMGammaComm()
        {
            if (CNMGamma == null)
            {
                SetCommand();
            }
        }

        public void SetCommand()
        {
            // The mode is read at call time, so the choice reflects whatever equipment is selected
            // when SetCommand runs.
            switch (Singleton.NormalSingleton<BRARARIO.ControllerMode.Equipment.SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode)
            {
                case BRARARIO.ControllerMode.EquipmentConnectionMode.UDP:
                case BRARARIO.ControllerMode.EquipmentConnectionMode.COM:
                    {
                        CNMGamma = new CNMGammaV4();
                        break;
                    }
                case BRARARIO.ControllerMode.EquipmentConnectionMode.URL:
                case BRARARIO.ControllerMode.EquipmentConnectionMode.SCANBOARD:
                    {
                        CNMGamma = new CNMGammaV3();
                        break;
                    }
            }
        }

        private static readonly object syncRoot = new object();
    }
}
