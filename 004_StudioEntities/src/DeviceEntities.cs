using System;
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities
{
    /// <summary>
    /// Values start at 1, so the default value 0 matches no named status.
    /// </summary>
    public enum EntityStatus
    {
        Created = 1,
        Enabled = 2,
        Disabled = 3,
        Deleted = 4
    }


    /// <summary>
    /// No explicit values, so Available is 0 and Offline is 1; inserting a member before Offline
    /// shifts its stored number.
    /// </summary>
    public enum DeviceStatus
    {
        Available,
        Offline
    }

    public enum DeviceType
    {
        KMTronic_2_Channel_USB_Relay = 0,
        Magtek_Dynamag_USB_Card_Swipe = 1,        
        Motorola_DS457_USB_Scanner = 2,
        Numato_1_Channel_USB_Powered_Relay = 3
    }

    public enum HeartbeatType
    {
        Device = 0,
        Application = 1,
        Kiosk = 2
    }

    
    /// <summary>
    /// Each number keys one hardware fact; the entries from 12 on name attached peripherals rather
    /// than system properties.
    /// </summary>
    public enum HardwareIds
    {
        ComputerName = 0,

        //Operating System Version, looks like this: Windows NT 6.5.9600.0.
        OperatingSystem = 1,

        //This is the System Language and it will be like fi-FI (a short form version of Finland).
        Language = 2,

        //If it says “VMware, Inc.” then you are using a virtual machine. Systems Manufacturer is the company that has produced the motherboard.
        SystemManufacturer = 3,

        //Model is Systems Product Name, and what it contains is what the motherboard model really is.
        SystemModel = 4,

        //It will display your BIOS’ version number.
        BIOS = 5,
        
        //Processor is your computer’s CPU brand and model number.
        Processor = 6,

        //The total memory in your computer.
        Memory = 7,

        //Displays the total amount of hard drive memory.
        DiskSpace = 8,

        //Displays the total amount of connected media devices like monitors and TVs.
        TotalDisplays = 9,

        //Displays the total amount of keyboards in the system
        Keyboard = 10,

        //Displays the total amount of mice in the system
        Mouse = 11,

        DynamagMagtekCardSwipe = 12,
        Motorolla_DS457 = 13,
        KMTronic = 14,
        Microphone = 15,
        Speakers = 16,
        /// <summary>
        /// UNKNOWN is the highest value, so any new identifier added after it gets a number above
        /// it.
        /// </summary>
        UNKNOWN = 17
    }

    
}
