/*
 * Plain data holder pairing an Id and RegisterName with two integers, RegisterHigh and
 * RegisterLow, with no behavior of its own.
 */
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.Common
{
   public class RegisterItem
    {
       public int Id { get; set; }

       public string  RegisterName { get; set; }

       public int  RegisterHigh { get; set; }

       public int RegisterLow { get; set; }
    }
}
