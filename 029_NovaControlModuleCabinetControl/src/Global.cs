/*
 * Creates and fills the grid control for an irregular cabinet, choosing between two construction
 * classes with the global IsNewVersion_CabinetConstruct flag. Both methods read that flag, so a
 * grid is best filled while the flag still holds the value it had at creation.
 */
namespace Nova.Control.ModuleCabinetControl
{
    class Global
    {
        #region..构造异型屏体的Controller

        /// <summary>
        /// Returns the new-version class when the flag is set and the older class otherwise, typed
        /// as BasicGrid.
        /// </summary>
        internal static Control.Grid.BasicGrid GetIrRegularCabinetConstruction()
        {
            if (Nova.Lct.Framework.Global.Global.IsNewVersion_CabinetConstruct)
            {
                return new SyveTra.GigabitSystem.Control.IrRegularCabinetConstruction_NewVersion();
            }

            return new SyveTra.GigabitSystem.Control.IrRegularCabinetConstruction();
        }


        internal static void IrRegularCabinetInfoAux(ref Nova.Control.Grid.BasicGrid irRegularCabinetInfo, bool isStaticCabinet, SyveTra.GigabitSystem.Common.IrRegularCabinetProperty cabinetInfo)
        {
            // The grid is cast to the class this flag selects, so it must be of that class.
            // IsStaticCabinet is set before LoadCabinetInfo runs.
            if (Nova.Lct.Framework.Global.Global.IsNewVersion_CabinetConstruct)
            {
                (irRegularCabinetInfo as SyveTra.GigabitSystem.Control.IrRegularCabinetConstruction_NewVersion).IsStaticCabinet = isStaticCabinet;
                (irRegularCabinetInfo as SyveTra.GigabitSystem.Control.IrRegularCabinetConstruction_NewVersion).LoadCabinetInfo(cabinetInfo);
                // Returning here stops the older-class cast from running on a new-version grid.
                return;
            }

            (irRegularCabinetInfo as SyveTra.GigabitSystem.Control.IrRegularCabinetConstruction).IsStaticCabinet = isStaticCabinet;
            (irRegularCabinetInfo as SyveTra.GigabitSystem.Control.IrRegularCabinetConstruction).LoadCabinetInfo(cabinetInfo);
        }


        #endregion
    }
}
