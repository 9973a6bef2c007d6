/*
 * Assigns an integer code from 1 to 552 to each named output function, and gives every member
 * except Max_Output a display label through DescriptionAttribute, which can be read back by
 * reflection on the member's field. Most codes are implicit, one more than the member before, so
 * the few explicit assignments fix the layout and leave unnamed gaps at 38, 52 to 54 and 108 to
 * 117. CNC_Ready and Max_Output reuse existing codes instead of taking new ones. Per-station
 * outputs sit in back-to-back blocks of consecutive codes, so a station's code is its block's
 * first code plus its number minus one.
 */
using System.ComponentModel;

namespace Models
{
    /// <summary>
    /// No member has the value 0, so default(OutputFunction), a fresh array element or an unset
    /// field holds a value that Enum.IsDefined rejects and that ToString prints as "0".
    /// </summary>
    public enum OutputFunction
    {
        /// <summary>
        /// The explicit 1 anchors every implicit code up to Current_Set_400.
        /// Auto_Plate_Align_Active and Drive_Enable are set relative to earlier members and move
        /// with them, so changing this value or inserting a member above shifts that whole range;
        /// only Station_Enable_1 = 118 stops the shift.
        /// </summary>
        [Description("Torch Up")]
        Torch_Up = 1,
        [Description("Torch Down")]
        Torch_Down,
        /// <summary>
        /// Torch_Up, Torch_Down and Torch_Ignition are single outputs at 1, 2 and 3; the numbered
        /// Torch_Up_n, Torch_Down_n and Torch_Ignition_n members are separate values starting at
        /// 239, 259 and 319.
        /// </summary>
        [Description("Torch Ignition")]
        Torch_Ignition,
        [Description("Torch Height Disable")]
        Torch_Height_Disable,
        [Description("CNC Tracer Control")]
        CNC_Tracer_Control,
        /// <summary>
        /// CNC_Ready takes CNC_Tracer_Control's value 5 instead of a new one, so both names denote
        /// one output. Enum.ToString and Enum.GetName on 5 may return either name, and
        /// Enum.GetValues lists 5 twice. Because a Description is found through a field name, the
        /// label shown for 5 depends on which name the lookup starts from.
        /// </summary>
        [Description("CNC Ready")]
        CNC_Ready = CNC_Tracer_Control,
        /// <summary>
        /// Counting resumes from the alias, so Marker_Output is 6, not 7, and Preheat_Control and
        /// Cut_Control follow at 7 and 8.
        /// </summary>
        [Description("Marker Output")]
        Marker_Output,
        [Description("Preheat Control")]
        Preheat_Control,
        [Description("Cut Control")]
        Cut_Control,
        [Description("Key Press Indicator")]
        Key_Press_Indicator,
        [Description("Motion Output")]
        Motion_Output,
        [Description("Oxygen Enable")]
        Oxy_Enable,
        [Description("Oxygen Start")]
        Oxy_Start,
        [Description("Plasma Enable")]
        Plasma_Enable,
        [Description("Plasma Start")]
        Plasma_Start,
        /// <summary>
        /// Marker2_Output is 15 while Marker2_Enable further down is 81; they are different
        /// members, not aliases.
        /// </summary>
        [Description("Enable Marker 2 Output")]
        Marker2_Output,
        [Description("Low Preheat Control")]
        Low_Preheat_Control,
        [Description("Plasma Select")]
        Plasma_Select,
        [Description("Write Gas Control")]
        Gas_Control_Write,
        /// <summary>
        /// The five Remote_ members take 19 through 23 in declaration order.
        /// </summary>
        [Description("Remote Test/Operate")]
        Remote_Test_Operate,
        [Description("Remote Test Preflow")]
        Remote_Test_Preflow,
        [Description("Remote Air Plasma")]
        Remote_Air_Plasma,
        [Description("Remote H35-N2 Plasma")]
        Remote_H35_N2_Plasma,
        [Description("Remote O2 Plasma")]
        Remote_O2_Plasma,
        /// <summary>
        /// The suffixes 1, 2, 4, 8, 10, 20, 40, 80 and 100 belong to the names only; the nine
        /// values run consecutively from 24 to 32, so casting Gas_Flow_Set_8 gives 27, not 8.
        /// </summary>
        [Description("Gas Flow Set 1")]
        Gas_Flow_Set_1,
        [Description("Gas Flow Set 2")]
        Gas_Flow_Set_2,
        [Description("Gas Flow Set 4")]
        Gas_Flow_Set_4,
        [Description("Gas Flow Set 8")]
        Gas_Flow_Set_8,
        [Description("Gas Flow Set 10")]
        Gas_Flow_Set_10,
        [Description("Gas Flow Set 20")]
        Gas_Flow_Set_20,
        [Description("Gas Flow Set 40")]
        Gas_Flow_Set_40,
        [Description("Gas Flow Set 80")]
        Gas_Flow_Set_80,
        [Description("Gas Flow Set 100")]
        Gas_Flow_Set_100,
        /// <summary>
        /// The same holds here: the suffixes 1, 2, 4 and 8 map to 33, 34, 35 and 36, and
        /// Aux_Tool_Select follows at 37.
        /// </summary>
        [Description("Select Gas Valve 1")]
        Valve_Select_1,
        [Description("Select Gas Valve 2")]
        Valve_Select_2,
        [Description("Select Gas Valve 4")]
        Valve_Select_4,
        [Description("Select Gas Valve 8")]
        Valve_Select_8,
        [Description("Auxiliary Select")]
        Aux_Tool_Select,
        /// <summary>
        /// Aux_Tool_Select + 2 makes this 39 and leaves 38 without a name. The offset is relative,
        /// so inserting a member above Aux_Tool_Select moves this value as well. Inserting two
        /// members between Aux_Tool_Select and this line would give the second one 39 and make it
        /// an alias of this member.
        /// </summary>
        [Description("Auto Plate Align Active")]
        Auto_Plate_Align_Active = Aux_Tool_Select + 2,
        [Description("Align Lower Sensors")]
        Align_Lower_Sensor,
        [Description("New Gas Purge Change")]
        New_Gas_Purge,
        /// <summary>
        /// Mains_Are_On (42) and High_Voltage_Is_On (43) are separate members from Mains_On (422)
        /// and High_Voltage_On (424) further down, with different values.
        /// </summary>
        [Description("Mains Are On")]
        Mains_Are_On,
        [Description("High Voltage Is On")]
        High_Voltage_Is_On,
        [Description("Laser Power External Request")]
        Laser_Power_External,
        [Description("Upper Pallet Is In")]
        Upper_Pallet_Is_In,
        [Description("Anti-spatter Actuate")]
        Anti_Spatter,
        [Description("Purge Gas")]
        Purge_Gas,
        /// <summary>
        /// Pierce_Control (48), Fuel_Gas (49) and Bleedoff_Gas (50) are single outputs; their
        /// numbered per-station versions start at 339, 359 and 379.
        /// </summary>
        [Description("Pierce Control Output")]
        Pierce_Control,
        [Description("Fuel Gas")]
        Fuel_Gas,
        [Description("Bleedoff Gas")]
        Bleedoff_Gas,
        [Description("Overtravel Fault")]
        Overtravel_Fault,
        /// <summary>
        /// Overtravel_Fault + 4 puts Drive_Enable at 55 and leaves 52, 53 and 54 unnamed. The value
        /// follows Overtravel_Fault when earlier members are added or removed. Inserting more than
        /// three members between the two would make the fourth one collide with 55.
        /// </summary>
        [Description("Drive Enable")]
        Drive_Enable = Overtravel_Fault + 4,
        /// <summary>
        /// Lifter_Low_Speed is 56; the numbered Lifter_Low_Speed_n block is 399 to 418.
        /// </summary>
        [Description("Lifter Low Speed")]
        Lifter_Low_Speed,
        /// <summary>
        /// Nozzle_Contact_Enable_n and Hold_Ignition_n alternate, so Nozzle_Contact_Enable_n is 55
        /// + 2n and Hold_Ignition_n is 56 + 2n. For n = 3 that gives 61 and 62, and the ten pairs
        /// fill 57 to 76.
        /// </summary>
        [Description("Nozzle Contact Enable 1")]
        Nozzle_Contact_Enable_1,
        [Description("Hold Ignition 1")]
        Hold_Ignition_1,
        [Description("Nozzle Contact Enable 2")]
        Nozzle_Contact_Enable_2,
        [Description("Hold Ignition 2")]
        Hold_Ignition_2,
        [Description("Nozzle Contact Enable 3")]
        Nozzle_Contact_Enable_3,
        [Description("Hold Ignition 3")]
        Hold_Ignition_3,
        [Description("Nozzle Contact Enable 4")]
        Nozzle_Contact_Enable_4,
        [Description("Hold Ignition 4")]
        Hold_Ignition_4,
        [Description("Nozzle Contact Enable 5")]
        Nozzle_Contact_Enable_5,
        [Description("Hold Ignition 5")]
        Hold_Ignition_5,
        [Description("Nozzle Contact Enable 6")]
        Nozzle_Contact_Enable_6,
        [Description("Hold Ignition 6")]
        Hold_Ignition_6,
        [Description("Nozzle Contact Enable 7")]
        Nozzle_Contact_Enable_7,
        [Description("Hold Ignition 7")]
        Hold_Ignition_7,
        [Description("Nozzle Contact Enable 8")]
        Nozzle_Contact_Enable_8,
        [Description("Hold Ignition 8")]
        Hold_Ignition_8,
        [Description("Nozzle Contact Enable 9")]
        Nozzle_Contact_Enable_9,
        [Description("Hold Ignition 9")]
        Hold_Ignition_9,
        [Description("Nozzle Contact Enable 10")]
        Nozzle_Contact_Enable_10,
        [Description("Hold Ignition 10")]
        Hold_Ignition_10,
        /// <summary>
        /// After the pairs, the unnumbered members resume at 77. Hold_Ignition (78) sits between
        /// Plasma1_Enable and Plasma2_Enable (79) and is a different value from Hold_Ignition_1
        /// through Hold_Ignition_10.
        /// </summary>
        [Description("Plasma 1 Enable")]
        Plasma1_Enable,
        [Description("Hold Ignition")]
        Hold_Ignition,
        [Description("Plasma 2 Enable")]
        Plasma2_Enable,
        [Description("Marker 1 Enable")]
        Marker1_Enable,
        [Description("Marker 2 Enable")]
        Marker2_Enable,
        [Description("Oxygen Control")]
        Oxygen_Control,
        [Description("Reduce Current")]
        Reduce_Current,
        [Description("Marker Control")]
        Marker_Control,
        [Description("Program Running")]
        Program_Running,
        [Description("Ignition Gas")]
        Ignition_Gas,
        /// <summary>
        /// Nozzle_Contact_Enable is 87, distinct from the numbered Nozzle_Contact_Enable_1 to _10
        /// at odd values 57 to 75.
        /// </summary>
        [Description("Nozzle Contact Enable")]
        Nozzle_Contact_Enable,
        /// <summary>
        /// Shutter_Open is 88 while Shutter_Close is 421; each took the next free number at the
        /// place it is declared.
        /// </summary>
        [Description("Shutter Close")]
        Shutter_Open,
        [Description("Assist Gas")]
        Assist_Gas,
        [Description("Digital Beam")]
        Digital_Beam,
        [Description("Abrasive Control")]
        Abrasive_Control,
        [Description("Dual Collision Fault")]
        Dual_Collision_Fault,
        [Description("Fume Extraction Control")]
        Fume_Extraction_Control,
        [Description("Laser Pointer")]
        Laser_Pointer,
        [Description("Beam Laser")]
        Beam_Start,
        [Description("Change Consumables")]
        Change_Consumables,
        /// <summary>
        /// The eleven Current_Set members take 97 through 107. As with the gas-flow members, the
        /// suffix is not the value, so Current_Set_400 is 107.
        /// </summary>
        [Description("Current Set 1")]
        Current_Set_1,
        [Description("Current Set 2")]
        Current_Set_2,
        [Description("Current Set 4")]
        Current_Set_4,
        [Description("Current Set 8")]
        Current_Set_8,
        [Description("Current Set 10")]
        Current_Set_10,
        [Description("Current Set 20")]
        Current_Set_20,
        [Description("Current Set 40")]
        Current_Set_40,
        [Description("Current Set 80")]
        Current_Set_80,
        [Description("Current Set 100")]
        Current_Set_100,
        [Description("Current Set 200")]
        Current_Set_200,
        [Description("Current Set 400")]
        Current_Set_400,
        /// <summary>
        /// The explicit 118 leaves 108 to 117 unnamed and pins every later value against edits
        /// above it. Up to ten members can be added before this line without a clash. An eleventh
        /// would push Current_Set_400 from 107 to 118 and silently make it an alias of
        /// Station_Enable_1, because C# accepts duplicate enum values.
        /// </summary>
        [Description("Station Enable 1")]
        Station_Enable_1 = 118,
        /// <summary>
        /// Station_Enable_n is 117 + n, so Station_Enable_2 is 119 and Station_Enable_20 is 137.
        /// </summary>
        [Description("Station Enable 2")]
        Station_Enable_2,
        [Description("Station Enable 3")]
        Station_Enable_3,
        [Description("Station Enable 4")]
        Station_Enable_4,
        [Description("Station Enable 5")]
        Station_Enable_5,
        [Description("Station Enable 6")]
        Station_Enable_6,
        [Description("Station Enable 7")]
        Station_Enable_7,
        [Description("Station Enable 8")]
        Station_Enable_8,
        [Description("Station Enable 9")]
        Station_Enable_9,
        [Description("Station Enable 10")]
        Station_Enable_10,
        [Description("Station Enable 11")]
        Station_Enable_11,
        [Description("Station Enable 12")]
        Station_Enable_12,
        [Description("Station Enable 13")]
        Station_Enable_13,
        [Description("Station Enable 14")]
        Station_Enable_14,
        [Description("Station Enable 15")]
        Station_Enable_15,
        [Description("Station Enable 16")]
        Station_Enable_16,
        [Description("Station Enable 17")]
        Station_Enable_17,
        [Description("Station Enable 18")]
        Station_Enable_18,
        [Description("Station Enable 19")]
        Station_Enable_19,
        [Description("Station Enable 20")]
        Station_Enable_20,
        /// <summary>
        /// Lead_Tension (138) and Sample_Voltage (139) separate the station-enable block from the
        /// clamp blocks.
        /// </summary>
        [Description("Lead Tension")]
        Lead_Tension,
        [Description("Sample Voltage")]
        Sample_Voltage,
        /// <summary>
        /// The clamp block has nineteen members, not twenty, so Clamp_Station_n is 139 + n and ends
        /// at 158.
        /// </summary>
        [Description("Clamp Station 1")]
        Clamp_Station_1,
        [Description("Clamp Station 2")]
        Clamp_Station_2,
        [Description("Clamp Station 3")]
        Clamp_Station_3,
        [Description("Clamp Station 4")]
        Clamp_Station_4,
        [Description("Clamp Station 5")]
        Clamp_Station_5,
        [Description("Clamp Station 6")]
        Clamp_Station_6,
        [Description("Clamp Station 7")]
        Clamp_Station_7,
        [Description("Clamp Station 8")]
        Clamp_Station_8,
        [Description("Clamp Station 9")]
        Clamp_Station_9,
        [Description("Clamp Station 10")]
        Clamp_Station_10,
        [Description("Clamp Station 11")]
        Clamp_Station_11,
        [Description("Clamp Station 12")]
        Clamp_Station_12,
        [Description("Clamp Station 13")]
        Clamp_Station_13,
        [Description("Clamp Station 14")]
        Clamp_Station_14,
        [Description("Clamp Station 15")]
        Clamp_Station_15,
        [Description("Clamp Station 16")]
        Clamp_Station_16,
        [Description("Clamp Station 17")]
        Clamp_Station_17,
        [Description("Clamp Station 18")]
        Clamp_Station_18,
        [Description("Clamp Station 19")]
        Clamp_Station_19,
        /// <summary>
        /// Clamp_Station_Mirror_n is 158 + n, from 159 to 177; mirror 5 is 163, exactly 19 above
        /// Clamp_Station_5 at 144.
        /// </summary>
        [Description("Clamp Station Mirror 1")]
        Clamp_Station_Mirror_1,
        [Description("Clamp Station Mirror 2")]
        Clamp_Station_Mirror_2,
        [Description("Clamp Station Mirror 3")]
        Clamp_Station_Mirror_3,
        [Description("Clamp Station Mirror 4")]
        Clamp_Station_Mirror_4,
        [Description("Clamp Station Mirror 5")]
        Clamp_Station_Mirror_5,
        [Description("Clamp Station Mirror 6")]
        Clamp_Station_Mirror_6,
        [Description("Clamp Station Mirror 7")]
        Clamp_Station_Mirror_7,
        [Description("Clamp Station Mirror 8")]
        Clamp_Station_Mirror_8,
        [Description("Clamp Station Mirror 9")]
        Clamp_Station_Mirror_9,
        [Description("Clamp Station Mirror 10")]
        Clamp_Station_Mirror_10,
        [Description("Clamp Station Mirror 11")]
        Clamp_Station_Mirror_11,
        [Description("Clamp Station Mirror 12")]
        Clamp_Station_Mirror_12,
        [Description("Clamp Station Mirror 13")]
        Clamp_Station_Mirror_13,
        [Description("Clamp Station Mirror 14")]
        Clamp_Station_Mirror_14,
        [Description("Clamp Station Mirror 15")]
        Clamp_Station_Mirror_15,
        [Description("Clamp Station Mirror 16")]
        Clamp_Station_Mirror_16,
        [Description("Clamp Station Mirror 17")]
        Clamp_Station_Mirror_17,
        [Description("Clamp Station Mirror 18")]
        Clamp_Station_Mirror_18,
        [Description("Clamp Station Mirror 19")]
        Clamp_Station_Mirror_19,
        /// <summary>
        /// Lock_Station_n is 177 + n, from 178 to 196. Matching members of the three
        /// nineteen-member blocks are 19 apart, for example Clamp_Station_3 at 142,
        /// Clamp_Station_Mirror_3 at 161 and Lock_Station_3 at 180. This holds only while each
        /// block keeps nineteen members.
        /// </summary>
        [Description("Lock Station 1")]
        Lock_Station_1,
        [Description("Lock Station 2")]
        Lock_Station_2,
        [Description("Lock Station 3")]
        Lock_Station_3,
        [Description("Lock Station 4")]
        Lock_Station_4,
        [Description("Lock Station 5")]
        Lock_Station_5,
        [Description("Lock Station 6")]
        Lock_Station_6,
        [Description("Lock Station 7")]
        Lock_Station_7,
        [Description("Lock Station 8")]
        Lock_Station_8,
        [Description("Lock Station 9")]
        Lock_Station_9,
        [Description("Lock Station 10")]
        Lock_Station_10,
        [Description("Lock Station 11")]
        Lock_Station_11,
        [Description("Lock Station 12")]
        Lock_Station_12,
        [Description("Lock Station 13")]
        Lock_Station_13,
        [Description("Lock Station 14")]
        Lock_Station_14,
        [Description("Lock Station 15")]
        Lock_Station_15,
        [Description("Lock Station 16")]
        Lock_Station_16,
        [Description("Lock Station 17")]
        Lock_Station_17,
        [Description("Lock Station 18")]
        Lock_Station_18,
        [Description("Lock Station 19")]
        Lock_Station_19,
        /// <summary>
        /// This block has twenty members again: Cut_Control_n is 196 + n, from 197 to 216, and it
        /// is separate from the unnumbered Cut_Control at 8.
        /// </summary>
        [Description("Cut Control 1")]
        Cut_Control_1,
        [Description("Cut Control 2")]
        Cut_Control_2,
        [Description("Cut Control 3")]
        Cut_Control_3,
        [Description("Cut Control 4")]
        Cut_Control_4,
        [Description("Cut Control 5")]
        Cut_Control_5,
        [Description("Cut Control 6")]
        Cut_Control_6,
        [Description("Cut Control 7")]
        Cut_Control_7,
        [Description("Cut Control 8")]
        Cut_Control_8,
        [Description("Cut Control 9")]
        Cut_Control_9,
        [Description("Cut Control 10")]
        Cut_Control_10,
        [Description("Cut Control 11")]
        Cut_Control_11,
        [Description("Cut Control 12")]
        Cut_Control_12,
        [Description("Cut Control 13")]
        Cut_Control_13,
        [Description("Cut Control 14")]
        Cut_Control_14,
        [Description("Cut Control 15")]
        Cut_Control_15,
        [Description("Cut Control 16")]
        Cut_Control_16,
        [Description("Cut Control 17")]
        Cut_Control_17,
        [Description("Cut Control 18")]
        Cut_Control_18,
        [Description("Cut Control 19")]
        Cut_Control_19,
        [Description("Cut Control 20")]
        Cut_Control_20,
        /// <summary>
        /// Station_Enable_Led_n is 216 + n, from 217 to 236, which puts each one exactly 99 above
        /// Station_Enable_n; for example Station_Enable_Led_1 is 217 and Station_Enable_1 is 118.
        /// </summary>
        [Description("Station Enable 1-LED")]
        Station_Enable_Led_1,
        [Description("Station Enable 2-LED")]
        Station_Enable_Led_2,
        [Description("Station Enable 3-LED")]
        Station_Enable_Led_3,
        [Description("Station Enable 4-LED")]
        Station_Enable_Led_4,
        [Description("Station Enable 5-LED")]
        Station_Enable_Led_5,
        [Description("Station Enable 6-LED")]
        Station_Enable_Led_6,
        [Description("Station Enable 7-LED")]
        Station_Enable_Led_7,
        [Description("Station Enable 8-LED")]
        Station_Enable_Led_8,
        [Description("Station Enable 9-LED")]
        Station_Enable_Led_9,
        [Description("Station Enable 10-LED")]
        Station_Enable_Led_10,
        [Description("Station Enable 11-LED")]
        Station_Enable_Led_11,
        [Description("Station Enable 12-LED")]
        Station_Enable_Led_12,
        [Description("Station Enable 13-LED")]
        Station_Enable_Led_13,
        [Description("Station Enable 14-LED")]
        Station_Enable_Led_14,
        [Description("Station Enable 15-LED")]
        Station_Enable_Led_15,
        [Description("Station Enable 16-LED")]
        Station_Enable_Led_16,
        [Description("Station Enable 17-LED")]
        Station_Enable_Led_17,
        [Description("Station Enable 18-LED")]
        Station_Enable_Led_18,
        [Description("Station Enable 19-LED")]
        Station_Enable_Led_19,
        [Description("Station Enable 20-LED")]
        Station_Enable_Led_20,
        /// <summary>
        /// Front_Panel_Start_Led is 237 and Front_Panel_Stop_Led is 238, apart from the eight
        /// front-panel LED members at 443 to 450.
        /// </summary>
        [Description("Front Panel Start LED")]
        Front_Panel_Start_Led,
        [Description("Front Panel Stop LED")]
        Front_Panel_Stop_Led,
        /// <summary>
        /// Nine twenty-member blocks follow back to back, starting at 239 (Torch_Up), 259
        /// (Torch_Down), 279 (Preheat_Control), 299 (Low_Preheat_Control), 319 (Torch_Ignition),
        /// 339 (Pierce_Control), 359 (Fuel_Gas), 379 (Bleedoff_Gas) and 399 (Lifter_Low_Speed).
        /// Here Torch_Up_n is 238 + n.
        /// </summary>
        [Description("Manual Torch Up 1")]
        Torch_Up_1,
        [Description("Manual Torch Up 2")]
        Torch_Up_2,
        [Description("Manual Torch Up 3")]
        Torch_Up_3,
        [Description("Manual Torch Up 4")]
        Torch_Up_4,
        [Description("Manual Torch Up 5")]
        Torch_Up_5,
        [Description("Manual Torch Up 6")]
        Torch_Up_6,
        [Description("Manual Torch Up 7")]
        Torch_Up_7,
        [Description("Manual Torch Up 8")]
        Torch_Up_8,
        [Description("Manual Torch Up 9")]
        Torch_Up_9,
        [Description("Manual Torch Up 10")]
        Torch_Up_10,
        [Description("Manual Torch Up 11")]
        Torch_Up_11,
        [Description("Manual Torch Up 12")]
        Torch_Up_12,
        [Description("Manual Torch Up 13")]
        Torch_Up_13,
        [Description("Manual Torch Up 14")]
        Torch_Up_14,
        [Description("Manual Torch Up 15")]
        Torch_Up_15,
        [Description("Manual Torch Up 16")]
        Torch_Up_16,
        [Description("Manual Torch Up 17")]
        Torch_Up_17,
        [Description("Manual Torch Up 18")]
        Torch_Up_18,
        [Description("Manual Torch Up 19")]
        Torch_Up_19,
        [Description("Manual Torch Up 20")]
        Torch_Up_20,
        /// <summary>
        /// Torch_Down_n is 258 + n, so each Torch_Down_n is exactly 20 above Torch_Up_n while both
        /// blocks stay twenty members long; Torch_Down_1 is 259.
        /// </summary>
        [Description("Manual Torch Down 1")]
        Torch_Down_1,
        [Description("Manual Torch Down 2")]
        Torch_Down_2,
        [Description("Manual Torch Down 3")]
        Torch_Down_3,
        [Description("Manual Torch Down 4")]
        Torch_Down_4,
        [Description("Manual Torch Down 5")]
        Torch_Down_5,
        [Description("Manual Torch Down 6")]
        Torch_Down_6,
        [Description("Manual Torch Down 7")]
        Torch_Down_7,
        [Description("Manual Torch Down 8")]
        Torch_Down_8,
        [Description("Manual Torch Down 9")]
        Torch_Down_9,
        [Description("Manual Torch Down 10")]
        Torch_Down_10,
        [Description("Manual Torch Down 11")]
        Torch_Down_11,
        [Description("Manual Torch Down 12")]
        Torch_Down_12,
        [Description("Manual Torch Down 13")]
        Torch_Down_13,
        [Description("Manual Torch Down 14")]
        Torch_Down_14,
        [Description("Manual Torch Down 15")]
        Torch_Down_15,
        [Description("Manual Torch Down 16")]
        Torch_Down_16,
        [Description("Manual Torch Down 17")]
        Torch_Down_17,
        [Description("Manual Torch Down 18")]
        Torch_Down_18,
        [Description("Manual Torch Down 19")]
        Torch_Down_19,
        [Description("Manual Torch Down 20")]
        Torch_Down_20,
        /// <summary>
        /// Preheat_Control_n is 278 + n, so Preheat_Control_12 is 290; the unnumbered
        /// Preheat_Control stays at 7.
        /// </summary>
        [Description("Preheat on Off 1")]
        Preheat_Control_1,
        [Description("Preheat on Off 2")]
        Preheat_Control_2,
        [Description("Preheat on Off 3")]
        Preheat_Control_3,
        [Description("Preheat on Off 4")]
        Preheat_Control_4,
        [Description("Preheat on Off 5")]
        Preheat_Control_5,
        [Description("Preheat on Off 6")]
        Preheat_Control_6,
        [Description("Preheat on Off 7")]
        Preheat_Control_7,
        [Description("Preheat on Off 8")]
        Preheat_Control_8,
        [Description("Preheat on Off 9")]
        Preheat_Control_9,
        [Description("Preheat on Off 10")]
        Preheat_Control_10,
        [Description("Preheat on Off 11")]
        Preheat_Control_11,
        [Description("Preheat on Off 12")]
        Preheat_Control_12,
        [Description("Preheat on Off 13")]
        Preheat_Control_13,
        [Description("Preheat on Off 14")]
        Preheat_Control_14,
        [Description("Preheat on Off 15")]
        Preheat_Control_15,
        [Description("Preheat on Off 16")]
        Preheat_Control_16,
        [Description("Preheat on Off 17")]
        Preheat_Control_17,
        [Description("Preheat on Off 18")]
        Preheat_Control_18,
        [Description("Preheat on Off 19")]
        Preheat_Control_19,
        [Description("Preheat on Off 20")]
        Preheat_Control_20,
        /// <summary>
        /// Low_Preheat_Control_n is 298 + n, from 299 to 318; the unnumbered Low_Preheat_Control is
        /// 16.
        /// </summary>
        [Description("Low Preheat on Off 1")]
        Low_Preheat_Control_1,
        [Description("Low Preheat on Off 2")]
        Low_Preheat_Control_2,
        [Description("Low Preheat on Off 3")]
        Low_Preheat_Control_3,
        [Description("Low Preheat on Off 4")]
        Low_Preheat_Control_4,
        [Description("Low Preheat on Off 5")]
        Low_Preheat_Control_5,
        [Description("Low Preheat on Off 6")]
        Low_Preheat_Control_6,
        [Description("Low Preheat on Off 7")]
        Low_Preheat_Control_7,
        [Description("Low Preheat on Off 8")]
        Low_Preheat_Control_8,
        [Description("Low Preheat on Off 9")]
        Low_Preheat_Control_9,
        [Description("Low Preheat on Off 10")]
        Low_Preheat_Control_10,
        [Description("Low Preheat on Off 11")]
        Low_Preheat_Control_11,
        [Description("Low Preheat on Off 12")]
        Low_Preheat_Control_12,
        [Description("Low Preheat on Off 13")]
        Low_Preheat_Control_13,
        [Description("Low Preheat on Off 14")]
        Low_Preheat_Control_14,
        [Description("Low Preheat on Off 15")]
        Low_Preheat_Control_15,
        [Description("Low Preheat on Off 16")]
        Low_Preheat_Control_16,
        [Description("Low Preheat on Off 17")]
        Low_Preheat_Control_17,
        [Description("Low Preheat on Off 18")]
        Low_Preheat_Control_18,
        [Description("Low Preheat on Off 19")]
        Low_Preheat_Control_19,
        [Description("Low Preheat on Off 20")]
        Low_Preheat_Control_20,
        /// <summary>
        /// Torch_Ignition_n is 318 + n, and Torch_Ignition_20 at 338 is the last value before the
        /// pierce block.
        /// </summary>
        [Description("Torch Ignition 1")]
        Torch_Ignition_1,
        [Description("Torch Ignition 2")]
        Torch_Ignition_2,
        [Description("Torch Ignition 3")]
        Torch_Ignition_3,
        [Description("Torch Ignition 4")]
        Torch_Ignition_4,
        [Description("Torch Ignition 5")]
        Torch_Ignition_5,
        [Description("Torch Ignition 6")]
        Torch_Ignition_6,
        [Description("Torch Ignition 7")]
        Torch_Ignition_7,
        [Description("Torch Ignition 8")]
        Torch_Ignition_8,
        [Description("Torch Ignition 9")]
        Torch_Ignition_9,
        [Description("Torch Ignition 10")]
        Torch_Ignition_10,
        [Description("Torch Ignition 11")]
        Torch_Ignition_11,
        [Description("Torch Ignition 12")]
        Torch_Ignition_12,
        [Description("Torch Ignition 13")]
        Torch_Ignition_13,
        [Description("Torch Ignition 14")]
        Torch_Ignition_14,
        [Description("Torch Ignition 15")]
        Torch_Ignition_15,
        [Description("Torch Ignition 16")]
        Torch_Ignition_16,
        [Description("Torch Ignition 17")]
        Torch_Ignition_17,
        [Description("Torch Ignition 18")]
        Torch_Ignition_18,
        [Description("Torch Ignition 19")]
        Torch_Ignition_19,
        [Description("Torch Ignition 20")]
        Torch_Ignition_20,
        /// <summary>
        /// Pierce_Control_n is 338 + n, from 339 to 358.
        /// </summary>
        [Description("Pierce Control 1")]
        Pierce_Control_1,
        [Description("Pierce Control 2")]
        Pierce_Control_2,
        [Description("Pierce Control 3")]
        Pierce_Control_3,
        [Description("Pierce Control 4")]
        Pierce_Control_4,
        [Description("Pierce Control 5")]
        Pierce_Control_5,
        [Description("Pierce Control 6")]
        Pierce_Control_6,
        [Description("Pierce Control 7")]
        Pierce_Control_7,
        [Description("Pierce Control 8")]
        Pierce_Control_8,
        [Description("Pierce Control 9")]
        Pierce_Control_9,
        [Description("Pierce Control 10")]
        Pierce_Control_10,
        [Description("Pierce Control 11")]
        Pierce_Control_11,
        [Description("Pierce Control 12")]
        Pierce_Control_12,
        [Description("Pierce Control 13")]
        Pierce_Control_13,
        [Description("Pierce Control 14")]
        Pierce_Control_14,
        [Description("Pierce Control 15")]
        Pierce_Control_15,
        [Description("Pierce Control 16")]
        Pierce_Control_16,
        [Description("Pierce Control 17")]
        Pierce_Control_17,
        [Description("Pierce Control 18")]
        Pierce_Control_18,
        [Description("Pierce Control 19")]
        Pierce_Control_19,
        [Description("Pierce Control 20")]
        Pierce_Control_20,
        /// <summary>
        /// Fuel_Gas_n is 358 + n, so Fuel_Gas_7 is 365.
        /// </summary>
        [Description("Fuel Gas 1")]
        Fuel_Gas_1,
        [Description("Fuel Gas 2")]
        Fuel_Gas_2,
        [Description("Fuel Gas 3")]
        Fuel_Gas_3,
        [Description("Fuel Gas 4")]
        Fuel_Gas_4,
        [Description("Fuel Gas 5")]
        Fuel_Gas_5,
        [Description("Fuel Gas 6")]
        Fuel_Gas_6,
        [Description("Fuel Gas 7")]
        Fuel_Gas_7,
        [Description("Fuel Gas 8")]
        Fuel_Gas_8,
        [Description("Fuel Gas 9")]
        Fuel_Gas_9,
        [Description("Fuel Gas 10")]
        Fuel_Gas_10,
        [Description("Fuel Gas 11")]
        Fuel_Gas_11,
        [Description("Fuel Gas 12")]
        Fuel_Gas_12,
        [Description("Fuel Gas 13")]
        Fuel_Gas_13,
        [Description("Fuel Gas 14")]
        Fuel_Gas_14,
        [Description("Fuel Gas 15")]
        Fuel_Gas_15,
        [Description("Fuel Gas 16")]
        Fuel_Gas_16,
        [Description("Fuel Gas 17")]
        Fuel_Gas_17,
        [Description("Fuel Gas 18")]
        Fuel_Gas_18,
        [Description("Fuel Gas 19")]
        Fuel_Gas_19,
        [Description("Fuel Gas 20")]
        Fuel_Gas_20,
        /// <summary>
        /// Bleedoff_Gas_n is 378 + n, so Bleedoff_Gas_20 is 398.
        /// </summary>
        [Description("Bleedoff Gas 1")]
        Bleedoff_Gas_1,
        [Description("Bleedoff Gas 2")]
        Bleedoff_Gas_2,
        [Description("Bleedoff Gas 3")]
        Bleedoff_Gas_3,
        [Description("Bleedoff Gas 4")]
        Bleedoff_Gas_4,
        [Description("Bleedoff Gas 5")]
        Bleedoff_Gas_5,
        [Description("Bleedoff Gas 6")]
        Bleedoff_Gas_6,
        [Description("Bleedoff Gas 7")]
        Bleedoff_Gas_7,
        [Description("Bleedoff Gas 8")]
        Bleedoff_Gas_8,
        [Description("Bleedoff Gas 9")]
        Bleedoff_Gas_9,
        [Description("Bleedoff Gas 10")]
        Bleedoff_Gas_10,
        [Description("Bleedoff Gas 11")]
        Bleedoff_Gas_11,
        [Description("Bleedoff Gas 12")]
        Bleedoff_Gas_12,
        [Description("Bleedoff Gas 13")]
        Bleedoff_Gas_13,
        [Description("Bleedoff Gas 14")]
        Bleedoff_Gas_14,
        [Description("Bleedoff Gas 15")]
        Bleedoff_Gas_15,
        [Description("Bleedoff Gas 16")]
        Bleedoff_Gas_16,
        [Description("Bleedoff Gas 17")]
        Bleedoff_Gas_17,
        [Description("Bleedoff Gas 18")]
        Bleedoff_Gas_18,
        [Description("Bleedoff Gas 19")]
        Bleedoff_Gas_19,
        [Description("Bleedoff Gas 20")]
        Bleedoff_Gas_20,
        /// <summary>
        /// Lifter_Low_Speed_n is 398 + n, from 399 to 418, which ends the chain of twenty-member
        /// blocks.
        /// </summary>
        [Description("Lifter Low Speed 1")]
        Lifter_Low_Speed_1,
        [Description("Lifter Low Speed 2")]
        Lifter_Low_Speed_2,
        [Description("Lifter Low Speed 3")]
        Lifter_Low_Speed_3,
        [Description("Lifter Low Speed 4")]
        Lifter_Low_Speed_4,
        [Description("Lifter Low Speed 5")]
        Lifter_Low_Speed_5,
        [Description("Lifter Low Speed 6")]
        Lifter_Low_Speed_6,
        [Description("Lifter Low Speed 7")]
        Lifter_Low_Speed_7,
        [Description("Lifter Low Speed 8")]
        Lifter_Low_Speed_8,
        [Description("Lifter Low Speed 9")]
        Lifter_Low_Speed_9,
        [Description("Lifter Low Speed 10")]
        Lifter_Low_Speed_10,
        [Description("Lifter Low Speed 11")]
        Lifter_Low_Speed_11,
        [Description("Lifter Low Speed 12")]
        Lifter_Low_Speed_12,
        [Description("Lifter Low Speed 13")]
        Lifter_Low_Speed_13,
        [Description("Lifter Low Speed 14")]
        Lifter_Low_Speed_14,
        [Description("Lifter Low Speed 15")]
        Lifter_Low_Speed_15,
        [Description("Lifter Low Speed 16")]
        Lifter_Low_Speed_16,
        [Description("Lifter Low Speed 17")]
        Lifter_Low_Speed_17,
        [Description("Lifter Low Speed 18")]
        Lifter_Low_Speed_18,
        [Description("Lifter Low Speed 19")]
        Lifter_Low_Speed_19,
        [Description("Lifter Low Speed 20")]
        Lifter_Low_Speed_20,
        /// <summary>
        /// Lower_Pallet_Is_In is 419, far from Upper_Pallet_Is_In at 45, because each took the next
        /// free number where it was declared; Laser_Reset and Shutter_Close follow at 420 and 421.
        /// </summary>
        [Description("Lower Pallet Is In")]
        Lower_Pallet_Is_In,
        [Description("Laser Power Supply is in reset mode")]
        Laser_Reset,
        [Description("Close Shutter")]
        Shutter_Close,
        /// <summary>
        /// The twelve interlock members run from 422 to 433: Mains_On 422, Mains_Off 423,
        /// High_Voltage_On 424 and High_Voltage_Off 425. Then come the four upper-pallet members at
        /// 426 to 429 and the four lower-pallet members at 430 to 433, each as slow and fast pairs.
        /// </summary>
        [Description("Critical laser protection - Interlock mains ON")]
        Mains_On,
        [Description("Critical laser protection - Interlock mains OFF")]
        Mains_Off,
        [Description("Critical laser protection - Interlock High voltage ON")]
        High_Voltage_On,
        [Description("Critical laser protection - Interlock High voltage OFF")]
        High_Voltage_Off,
        [Description("Critical laser protection - Interlock Upper pallet ready slow speed")]
        Upper_Pallet_In_Slow,
        [Description("Critical laser protection - Interlock Upper pallet ready fast speed")]
        Upper_Pallet_In_Fast,
        [Description("Critical laser protection - Interlock Upper part out slow")]
        Upper_Pallet_Out_Slow,
        [Description("Critical laser protection - Interlock Upper part out fast")]
        Upper_Pallet_Out_Fast,
        [Description("Critical laser protection - Interlock Lower pallet ready slow speed")]
        Lower_Pallet_In_Slow,
        [Description("Critical laser protection - Interlock Lower pallet ready fast speed")]
        Lower_Pallet_In_Fast,
        [Description("Critical laser protection - Interlock Lower pallet part out slow")]
        Lower_Pallet_Out_Slow,
        [Description("Critical laser protection - Interlock Lower pallet part out fast")]
        Lower_Pallet_Out_Fast,
        /// <summary>
        /// Pulse_Laser_Enabled (434) and Pulse_Laser_Enabled_A (435) are two distinct values.
        /// </summary>
        [Description("Pulsed laser enabled")]
        Pulse_Laser_Enabled,
        [Description("Pulsed laser enabled")]
        Pulse_Laser_Enabled_A,
        /// <summary>
        /// The pierce gases take 436 to 438 and the assist gases 439 to 441, each in the order Air,
        /// O2, N2. Each assist member is therefore its gas's pierce member plus 3, for example
        /// Air_Pierce_Gas 436 and Air_Assist_Gas 439.
        /// </summary>
        [Description("Air Pierce Gas")]
        Air_Pierce_Gas,
        [Description("O2 Pierce Gas")]
        O2_Pierce_Gas,
        [Description("N2 Pierce Gas")]
        N2_Pierce_Gas,
        [Description("Air Assist Gas")]
        Air_Assist_Gas,
        [Description("O2 Assist Gas")]
        O2_Assist_Gas,
        [Description("N2 Assist Gas")]
        N2_Assist_Gas,
        /// <summary>
        /// Pallets_Not_Ready is 442.
        /// </summary>
        [Description("Pallets Not Ready")]
        Pallets_Not_Ready,
        /// <summary>
        /// The eight front-panel LED members take 443 to 450.
        /// </summary>
        [Description("Front Panel Led Set Manual")]
        Front_Panel_Manual_Led,
        [Description("Front Panel Led Manual Ignition Select")]
        Manual_Ignition_Select_Led,
        [Description("Front Panel Led High Preheat Select")]
        High_Preheat_Select_Led,
        [Description("Front Panel Led Low Preheat Select")]
        Low_Preheat_Select_Led,
        [Description("Front Panel Led Cut Select")]
        Cut_Select_Led,
        [Description("Front Panel Led Pierce Select")]
        Pierce_Select_Led,
        [Description("Front Panel Led Raise/Lower All torches")]
        Raise_Lower_All_Torches_Led,
        [Description("Front Panel Led Auto Select All Stations")]
        Auto_Select_All_Led,
        /// <summary>
        /// Aux_Function_Output_n is 450 + n, from 451 to 460; these are separate from
        /// Aux_Tool_Select at 37.
        /// </summary>
        [Description("Auxiliary Function Output 1")]
        Aux_Function_Output_1,
        [Description("Auxiliary Function Output 2")]
        Aux_Function_Output_2,
        [Description("Auxiliary Function Output 3")]
        Aux_Function_Output_3,
        [Description("Auxiliary Function Output 4")]
        Aux_Function_Output_4,
        [Description("Auxiliary Function Output 5")]
        Aux_Function_Output_5,
        [Description("Auxiliary Function Output 6")]
        Aux_Function_Output_6,
        [Description("Auxiliary Function Output 7")]
        Aux_Function_Output_7,
        [Description("Auxiliary Function Output 8")]
        Aux_Function_Output_8,
        [Description("Auxiliary Function Output 9")]
        Aux_Function_Output_9,
        [Description("Auxiliary Function Output 10")]
        Aux_Function_Output_10,
        /// <summary>
        /// The suffixes 1, 2, 4, 8, 16 and 32 belong to the names only; the six values run from 461
        /// to 466, so Program_Select_16 is 465.
        /// </summary>
        [Description("Program Select 1")]
        Program_Select_1,
        [Description("Program Select 2")]
        Program_Select_2,
        [Description("Program Select 3")]
        Program_Select_4,
        [Description("Program Select 4")]
        Program_Select_8,
        [Description("Program Select 5")]
        Program_Select_16,
        [Description("Program Select 6")]
        Program_Select_32,
        /// <summary>
        /// Program_Select_Ramping is 467.
        /// </summary>
        [Description("Program Select Is Ramping")]
        Program_Select_Ramping,
        /// <summary>
        /// Staged_Pierce_n is 467 + n, from 468 to 471.
        /// </summary>
        [Description("Staged Pierce 1")]
        Staged_Pierce_1,
        [Description("Staged Pierce 2")]
        Staged_Pierce_2,
        [Description("Staged Pierce 3")]
        Staged_Pierce_3,
        [Description("Staged Pierce 4")]
        Staged_Pierce_4,
        /// <summary>
        /// This is the largest block, with fifty members: Vent_Control_n is 471 + n, so
        /// Vent_Control_1 is 472, Vent_Control_25 is 496 and Vent_Control_50 is 521.
        /// </summary>
        [Description("Vent Control 1")]
        Vent_Control_1,
        [Description("Vent Control 2")]
        Vent_Control_2,
        [Description("Vent Control 3")]
        Vent_Control_3,
        [Description("Vent Control 4")]
        Vent_Control_4,
        [Description("Vent Control 5")]
        Vent_Control_5,
        [Description("Vent Control 6")]
        Vent_Control_6,
        [Description("Vent Control 7")]
        Vent_Control_7,
        [Description("Vent Control 8")]
        Vent_Control_8,
        [Description("Vent Control 9")]
        Vent_Control_9,
        [Description("Vent Control 10")]
        Vent_Control_10,
        [Description("Vent Control 11")]
        Vent_Control_11,
        [Description("Vent Control 12")]
        Vent_Control_12,
        [Description("Vent Control 13")]
        Vent_Control_13,
        [Description("Vent Control 14")]
        Vent_Control_14,
        [Description("Vent Control 15")]
        Vent_Control_15,
        [Description("Vent Control 16")]
        Vent_Control_16,
        [Description("Vent Control 17")]
        Vent_Control_17,
        [Description("Vent Control 18")]
        Vent_Control_18,
        [Description("Vent Control 19")]
        Vent_Control_19,
        [Description("Vent Control 20")]
        Vent_Control_20,
        [Description("Vent Control 21")]
        Vent_Control_21,
        [Description("Vent Control 22")]
        Vent_Control_22,
        [Description("Vent Control 23")]
        Vent_Control_23,
        [Description("Vent Control 24")]
        Vent_Control_24,
        [Description("Vent Control 25")]
        Vent_Control_25,
        [Description("Vent Control 26")]
        Vent_Control_26,
        [Description("Vent Control 27")]
        Vent_Control_27,
        [Description("Vent Control 28")]
        Vent_Control_28,
        [Description("Vent Control 29")]
        Vent_Control_29,
        [Description("Vent Control 30")]
        Vent_Control_30,
        [Description("Vent Control 31")]
        Vent_Control_31,
        [Description("Vent Control 32")]
        Vent_Control_32,
        [Description("Vent Control 33")]
        Vent_Control_33,
        [Description("Vent Control 34")]
        Vent_Control_34,
        [Description("Vent Control 35")]
        Vent_Control_35,
        [Description("Vent Control 36")]
        Vent_Control_36,
        [Description("Vent Control 37")]
        Vent_Control_37,
        [Description("Vent Control 38")]
        Vent_Control_38,
        [Description("Vent Control 39")]
        Vent_Control_39,
        [Description("Vent Control 40")]
        Vent_Control_40,
        [Description("Vent Control 41")]
        Vent_Control_41,
        [Description("Vent Control 42")]
        Vent_Control_42,
        [Description("Vent Control 43")]
        Vent_Control_43,
        [Description("Vent Control 44")]
        Vent_Control_44,
        [Description("Vent Control 45")]
        Vent_Control_45,
        [Description("Vent Control 46")]
        Vent_Control_46,
        [Description("Vent Control 47")]
        Vent_Control_47,
        [Description("Vent Control 48")]
        Vent_Control_48,
        [Description("Vent Control 49")]
        Vent_Control_49,
        [Description("Vent Control 50")]
        Vent_Control_50,
        /// <summary>
        /// Corner_Current is 522 and THC_Torque_Limit is 523.
        /// </summary>
        [Description("Corner Current")]
        Corner_Current,
        [Description("THC Torque Limit")]
        THC_Torque_Limit,
        /// <summary>
        /// Auto_OHC_n is 523 + n, from 524 to 543, so Auto_OHC_10 is 533.
        /// </summary>
        [Description("Auto Oxy Pierce 1")]
        Auto_OHC_1,
        [Description("Auto Oxy Pierce 2")]
        Auto_OHC_2,
        [Description("Auto Oxy Pierce 3")]
        Auto_OHC_3,
        [Description("Auto Oxy Pierce 4")]
        Auto_OHC_4,
        [Description("Auto Oxy Pierce 5")]
        Auto_OHC_5,
        [Description("Auto Oxy Pierce 6")]
        Auto_OHC_6,
        [Description("Auto Oxy Pierce 7")]
        Auto_OHC_7,
        [Description("Auto Oxy Pierce 8")]
        Auto_OHC_8,
        [Description("Auto Oxy Pierce 9")]
        Auto_OHC_9,
        [Description("Auto Oxy Pierce 10")]
        Auto_OHC_10,
        [Description("Auto Oxy Pierce 11")]
        Auto_OHC_11,
        [Description("Auto Oxy Pierce 12")]
        Auto_OHC_12,
        [Description("Auto Oxy Pierce 13")]
        Auto_OHC_13,
        [Description("Auto Oxy Pierce 14")]
        Auto_OHC_14,
        [Description("Auto Oxy Pierce 15")]
        Auto_OHC_15,
        [Description("Auto Oxy Pierce 16")]
        Auto_OHC_16,
        [Description("Auto Oxy Pierce 17")]
        Auto_OHC_17,
        [Description("Auto Oxy Pierce 18")]
        Auto_OHC_18,
        [Description("Auto Oxy Pierce 19")]
        Auto_OHC_19,
        [Description("Auto Oxy Pierce 20")]
        Auto_OHC_20,
        /// <summary>
        /// Low_Pressure_Pierce is 544, followed by Drill_Cycle 545, Peck_Drill_Cycle 546, Tap_Cycle
        /// 547 and Tool_Change 548.
        /// </summary>
        [Description("Low Pressure Pierce")]
        Low_Pressure_Pierce,
        [Description("Drill Cycle")]
        Drill_Cycle,
        [Description("Peck Drill Cycle")]
        Peck_Drill_Cycle,
        [Description("Tap Cycle")]
        Tap_Cycle,
        [Description("Tool Change")]
        Tool_Change,
        /// <summary>
        /// Transverse_Motion, Rail_Motion and Dual_Transverse_Motion are 549, 550 and 551.
        /// </summary>
        [Description("Transverse Motion")]
        Transverse_Motion,
        [Description("Rail Motion")]
        Rail_Motion,
        [Description("Dual Transverse Motion")]
        Dual_Transverse_Motion,
        /// <summary>
        /// Laser_Corner_Pulsing at 552 is the highest code.
        /// </summary>
        [Description("Laser Corner Pulsing")]
        Laser_Corner_Pulsing,
        /// <summary>
        /// Max_Output is bound to Laser_Corner_Pulsing rather than counted, so it stays 552, and it
        /// has no Description. A member added after Laser_Corner_Pulsing, either before or after
        /// this line, gets 553, which exceeds Max_Output until this assignment names the new last
        /// member. Looping from 1 to (int)Max_Output visits 552 numbers, but the unnamed gaps 38,
        /// 52 to 54 and 108 to 117 fail Enum.IsDefined.
        /// </summary>
        Max_Output = Laser_Corner_Pulsing
    }
}
