/*
 * Declares plain data shapes for device status and time synchronisation. StateInfo holds slots,
 * each with a list of Status entries, and SyncTime groups a mode number with GPS, LoRa and NTP
 * settings. No class creates its children, so lists and nested objects are null until assigned.
 */
using System.Collections.Generic;

namespace BRARARIO.ControllerMode.XxController.UServer
{
    public class General
    {
        public string name { get; set; }
    }

    public class Area
    {
        public int areaId { get; set; }
        public string areaName { get; set; }
    }

    public class Mode
    {
        public int workMode { get; set; }
        public int masterSlave { get; set; }
    }

    public class Location
    {
        public int enable { get; set; }
    }

    public class Time
    {
        public int timestamp { get; set; }
        public int timezone { get; set; }
    }

    public class Status
    {
        public int type { get; set; }
        public int index { get; set; }
        public int state { get; set; }
        public int value { get; set; }
        public int online { get; set; }
    }

    public class Slot
    {
        public int slotId { get; set; }
        public List<Status> status { get; set; }
    }

    public class StateInfo
    {
        public List<Slot> slot { get; set; }
    }
    
    /// <summary>
    /// Gps has no members, so an instance carries nothing but its presence.
    /// </summary>
    public class Gps
    {
    }

    public class Lora
    {
        public string groupId { get; set; }
    }

    public class Ntp
    {
        public string server { get; set; }
    }

    /// <summary>
    /// timeMode is a plain int, stored next to all three source objects whichever mode is chosen.
    /// </summary>
    public class SyncTime
    {
        public int timeMode { get; set; }
        public Gps gps { get; set; }
        public Lora lora { get; set; }
        public Ntp ntp { get; set; }
    }
}
