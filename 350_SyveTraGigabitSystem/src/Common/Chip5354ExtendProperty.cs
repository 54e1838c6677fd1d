/*
 * Stores one colour channel's settings for a chip family: six byte levels and three flags. Each
 * setter writes its field and then raises a change notification with the property name. CopyTo
 * moves every value onto another Chip5354ExtendProperty through those setters, and Clone fills a
 * fresh instance by CopyTo. The members match the 5353 channel class one for one, but the two are
 * separate types, so neither's CopyTo accepts the other.
 */
namespace SyveTra.GigabitSystem.Common
{
     /// <summary>
     /// 5354RGB独立属性 
     /// </summary>
     public class Chip5354ExtendProperty : ChipBaseExtendPropey
     {
         /// <summary>
         /// Like the other byte settings it starts at 0, and any value from 0 to 255 is accepted as
         /// given.
         /// </summary>
         private byte _deGhostLevel;
         /// <summary>
         /// 消隐级别
         /// </summary>
         public byte DeGhostLevel
         {
             get
             {
                 return _deGhostLevel;
             }
             set
             {
                 // The field is written before NotifyPropertyChanged, so listeners read the new
                 // value. There is no comparison with the old value, so repeated assignments still
                 // notify.
                 _deGhostLevel = value;
                 this.NotifyPropertyChanged("DeGhostLevel");
             }
         }
         private byte _firstSweepEliminateFirst;
         /// <summary>
         /// 首行消隐第一档
         /// </summary>
         public byte FirstSweepEliminateFirst
         {
             get
             {
                 return _firstSweepEliminateFirst;
             }
             set
             {
                 _firstSweepEliminateFirst = value;
                 this.NotifyPropertyChanged("FirstSweepEliminateFirst");
             }
         }
 
         private byte _firstSweepEliminateTwo;
         /// <summary>
         /// 首行消隐第二档
         /// </summary>
         public byte FirstSweepEliminateTwo
         {
             get
             {
                 return _firstSweepEliminateTwo;
             }
             set
             {
                 _firstSweepEliminateTwo = value;
                 this.NotifyPropertyChanged("FirstSweepEliminateTwo");
             }
         }
 
         private byte _lowAshImprovementFirst;
         /// <summary>
         /// 低灰改善第一档
         /// </summary>
         public byte LowAshImprovementFirst
         {
             get
             {
                 return _lowAshImprovementFirst;
             }
             set
             {
                 _lowAshImprovementFirst = value;
                 this.NotifyPropertyChanged("LowAshImprovementFirst");
             }
         }
 
         private byte _lowAshImprovementTwo;
         /// <summary>
         /// 低灰改善第二档
         /// </summary>
         public byte LowAshImprovementTwo
         {
             get
             {
                 return _lowAshImprovementTwo;
             }
             set
             {
                 _lowAshImprovementTwo = value;
                 this.NotifyPropertyChanged("LowAshImprovementTwo");
             }
         }
         /// <summary>
         /// Unlike the first two steps, this one is an on/off flag, so it cannot hold a level.
         /// </summary>
         private bool _lowAshImprovementThrid;
         /// <summary>
         ///  低灰改善第三档
         /// </summary>
         public bool LowAshImprovementThrid
         {
             get
             {
                 return _lowAshImprovementThrid;
             }
             set
             {
                 _lowAshImprovementThrid = value;
                 this.NotifyPropertyChanged("LowAshImprovementThrid");
             }
         }
 
         private bool _enhancedMode;
         /// <summary>
         /// 锯齿共扫补偿
         /// </summary>
         public bool EnhancedMode
         {
             get
             {
                 return _enhancedMode;
             }
             set
             {
                 _enhancedMode = value;
                 this.NotifyPropertyChanged("EnhancedMode");
             }
         }
 
         private bool _lowAshdimLineConpensentionY;
         /// <summary>
         /// 低灰暗线补偿Y
         /// </summary>
         public bool LowAshdimLineConpensentionY
         {
             get
             {
                 return _lowAshdimLineConpensentionY;
             }
             set
             {
                 _lowAshdimLineConpensentionY = value;
                 this.NotifyPropertyChanged("LowAshdimLineConpensentionY");
             }
         }
 
         /// <summary>
         /// This is a plain byte with no range check; the caller decides the level.
         /// </summary>
         private byte _openDetectPower;
         /// <summary>
         /// 开短路检测功率
         /// </summary>
         public byte OpenDetectPower
         {
             get
             {
                 return _openDetectPower;
             }
             set
             {
                 _openDetectPower = value;
                 this.NotifyPropertyChanged("OpenDetectPower");
             }
         }
 
         /// <summary>
         /// 克隆
         /// </summary>
         /// <param name="obj">目标对象</param>
         /// <returns>true成功； false失败</returns>
         public override bool CopyTo(object obj)
         {
             // A null target returns false before the type test, so the cast below is reached only
             // with a Chip5354ExtendProperty or a subclass.
             if(obj == null)
             {
                 return false;
             }
 
             if(!(obj is Chip5354ExtendProperty))
             {
                 return false;
             }
 
             // Copying through the properties instead of the fields makes the target raise nine
             // notifications, one per setting, in the order written below.
             Chip5354ExtendProperty item = (Chip5354ExtendProperty)obj;
             item.DeGhostLevel = this.DeGhostLevel;
 
             item.EnhancedMode = this.EnhancedMode;
             item.FirstSweepEliminateFirst = this.FirstSweepEliminateFirst;
             item.FirstSweepEliminateTwo = this.FirstSweepEliminateTwo;
             item.LowAshdimLineConpensentionY = this.LowAshdimLineConpensentionY;
             item.LowAshImprovementFirst = this.LowAshImprovementFirst;
             item.LowAshImprovementThrid = this.LowAshImprovementThrid;
             item.LowAshImprovementTwo = this.LowAshImprovementTwo;
             item.OpenDetectPower = this.OpenDetectPower;
             // This returns true once all nine values are written; nothing after the type check
             // reports failure.
             return true;
         }
 
         /// <summary>
         /// 克隆
         /// </summary>
         /// <returns>克隆出的对象； null失败</returns>
         public override object Clone()
         {
             // A fresh instance begins with zero and false in every field. After CopyTo it matches
             // this one, and the null branch runs only if CopyTo returns false.
             Chip5354ExtendProperty item = new Chip5354ExtendProperty();
             if (this.CopyTo(item))
             {
                 return item;
             }
             else
             {
                 return null;
             }
         }

    }
}
