/*
 * A module point for the cut screen that adds an Edit flag, which CopyTo and Clone carry along
 * with the base coordinates and identifiers.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.IrregularModule.Model {
    public class CutPointModel : PointOnModuleModel, ICopy<CutPointModel>, ICloneable<CutPointModel> {
        /// <summary>
        /// 切点的编辑装态
        /// </summary>
        public bool Edit {
            get;
            set;
        }
        
        /// <summary>
        /// Hides the base CopyTo with new, so a call through a PointOnModuleModel reference skips
        /// Edit.
        /// </summary>
        public new  bool CopyTo(CutPointModel obj) {
            if (obj == null) {
                return false;
            }

            CutPointModel receiver = obj;
            if (!base.CopyTo(receiver)) {
                return false;
            }
            receiver.Edit = this.Edit;
            return true;
        }

        public new CutPointModel Clone() {
            CutPointModel material = new CutPointModel();
            if (!this.CopyTo(material)) return null;
            return material;
        }
    }
}
