/*
 * Turns incoming monitor commands into typed parameter objects: GetTypeConvertDic maps each
 * command code to a parser delegate, and the caller looks up a command's code and invokes that
 * delegate on the command. Each parser reads CommandText in its own text format: a plain copy, an
 * 'SN|bool' pair, a JSON list of 'port|index|json' strings, or a four-field '~'-separated string.
 * Several parsers return null or a partly filled object on malformed text.
 */
using System.Collections.Generic;
using Nova.Monitoring.Common;
using Monitor.BLL.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWPointDetect;
using System.Linq;
using Newtonsoft.Json;
using System;

namespace Monitor.BLL.Communicate.Commands
{
    internal static class CommandParamsFactory
    {
        public delegate CommandParams GetCommandParamsDelegate(Command command);

        /// <summary>
        /// Builds a fresh map on every call. Dictionary.Add would throw if a code were listed
        /// twice, so each code may appear only once, and codes absent from the map have no parser
        /// here.
        /// </summary>
        public static Dictionary<CommandCode, GetCommandParamsDelegate> GetTypeConvertDic()
        {
            var dic = new Dictionary<CommandCode, GetCommandParamsDelegate>();
            // One shared delegate serves the four codes that only need their code and raw text
            // copied across.
            var CommonDelegate = new GetCommandParamsDelegate(c => GetCommonCommandParams(c));
            dic.Add(CommandCode.SaveSNInPair, c => GetCommandDetectConfigParams(c));
            dic.Add(CommandCode.ConfigSmartBrightEnable, c => GetCommandSmartBrightEnableParams(c));
            // Smart brightness configuration uses the "SN~type~json~bool" text format.
            dic.Add(CommandCode.ConfigSmartBright, c => GetCommandSmartLightConfigInfoParams(c));
            // Brightness-parameter reads are parsed with the same four-field format as the
            // configuration command above.
            dic.Add(CommandCode.GetBrightAdjustParam, c => GetCommandSmartLightConfigInfoParams(c));
            dic.Add(CommandCode.StopMonitor, CommonDelegate);
            dic.Add(CommandCode.BeginMonitor, CommonDelegate);
            dic.Add(CommandCode.ResetReadTime, CommonDelegate);
            dic.Add(CommandCode.GetRedundantStatePack_SendCard, CommonDelegate);
            dic.Add(CommandCode.MonitorHeartBits, c => new CommandHeartBitsWithLCT(c) { Direction = CommunicateDirection.UpToDown });
            return dic;
        }

        public static CommonCommandParams GetCommonCommandParams(Command command)
        {
            CommandCode code = command.Code;
            string commandText = command.CommandText;
            CommonCommandParams commandParams = new CommonCommandParams(command);
            commandParams.Code = code;
            commandParams.CommandText = commandText;
            return commandParams;
        }

        public static CommandSmartBrightEnableParams GetCommandSmartBrightEnableParams(Command command)
        {
            var commandText = command.CommandText;
            CommandSmartBrightEnableParams commandParams = new CommandSmartBrightEnableParams(command);
            // Null or empty text yields null, and so does text that does not split on '|' into
            // exactly two parts.
            if (string.IsNullOrEmpty(commandText))
            {
                return null;
            }
            string[] temp = commandText.Split('|');
            if (temp == null || temp.Count() != 2)
            {
                return null;
            }
            commandParams.ScreenSN = temp[0];
            // Only the exact lowercase string "false" disables; "False", "0" or any other text
            // counts as enabled.
            commandParams.IsEnable = temp[1] == "false" ? false : true;
            return commandParams;
        }

        public static CommandDetectConfigParams GetCommandDetectConfigParams(Command command)
        {
            var commandText = command.CommandText;
            CommandDetectConfigParams commandParams = new CommandDetectConfigParams(command);
            commandParams.Configs = new List<CommandDetectConfig>();
            // The text must be a JSON array of strings, each 'port|screenIndex|configJson', e.g.
            // 'COM3|1|{...}'. A null or empty array still returns a params object, with an empty
            // Configs list.
            var strs = JsonConvert.DeserializeObject<List<string>>(commandText);
            if (strs == null || strs.Count == 0)
            {
                return commandParams;
            }
            for (int i = 0; i < strs.Count; i++)
            {
                string[] temp = strs[i].Split('|');
                // Entries without exactly three parts are skipped silently, and that includes a
                // config JSON that itself contains a '|'.
                if (temp == null || temp.Count() != 3)
                {
                    continue;
                }
                CommandDetectConfig config = new CommandDetectConfig();
                config.SelectedPortName = temp[0];
                int index;
                // A non-numeric index leaves ScreenIndex at its default, but the entry is still
                // added.
                if (int.TryParse(temp[1], out index))
                {
                    config.ScreenIndex = index;
                }
                config.ConfigParams = JsonConvert.DeserializeObject<DetectConfigParams>(temp[2]);
                commandParams.Configs.Add(config);
            }
            return commandParams;
        }

        public static CommandSmartLightConfigInfoParams GetCommandSmartLightConfigInfoParams(Command command)
        {
            var commandText = command.CommandText;
            if (string.IsNullOrEmpty(commandText))
            {
                return null;
            }
            CommandSmartLightConfigInfoParams commandParams = new CommandSmartLightConfigInfoParams(command);
            string[] temp = commandText.Split('~');
            // Unlike the enable parser, a wrong field count returns an object carrying only the
            // command, not null.
            if (temp == null || temp.Count() != 4)
            {
                return commandParams;
            }
            commandParams.ScreenSN = temp[0];
            bool result;
            BrightAdjustType br;
            // Enum.TryParse here is case-sensitive and also accepts numeric strings; a failed
            // parse leaves AdjustType at its default.
            if (Enum.TryParse(temp[1], out br))
            {
                commandParams.AdjustType = br;
            }
            commandParams.Config = JsonConvert.DeserializeObject<SmartLightConfigInfo>(temp[2]);
            // bool.TryParse accepts "true" or "false" in any letter case; any other text leaves
            // IsPersistent unchanged.
            if (bool.TryParse(temp[3], out result))
            {
                commandParams.IsPersistent = result;
            }
            return commandParams;
        }
    }
}
