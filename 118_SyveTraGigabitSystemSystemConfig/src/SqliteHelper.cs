/*
 * Declares an internal SqliteHelper class that currently holds no members.
 */
using System.Windows.Forms;
using Newtonsoft.Json;


namespace SyveTra.GigabitSystem.SystemConfig
{
    internal class SqliteHelper
    {

    }
}
