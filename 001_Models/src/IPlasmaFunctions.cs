/*
 * Declares the fume extraction switch contract and numbers every machine input function.
 * InputFunction values start at 1, and each member without an explicit value takes the previous
 * value plus one. Explicit restarts at 35, 43 and 161 leave 34, 40 to 42 and 141 to 160 unnamed.
 * Numbered stations repeat in blocks, so most per-station values follow a fixed offset, and
 * Max_Input shares its value with the last function rather than lying past it.
 */
namespace Models
{
    /// <summary>
    /// SetFumeExtraction takes the wanted on or off state, and nothing here ties it to
    /// Fume_Extraction_Select or Fume_Extraction_Sense.
    /// </summary>
    public interface IPlasmaFunctions
    {
        void SetFumeExtraction(bool state);
    }

    /// <summary>
    /// Members are numbered by position, so inserting, removing or reordering one shifts every
    /// value after it up to the next explicit assignment, and any stored or exchanged input number
    /// would then name a different function. No member is 0, so default(InputFunction) and an unset
    /// field hold a value with no name.
    /// </summary>
    public enum InputFunction
    {
        /// <summary>
        /// The explicit 1 sets the base for the run that follows; Torch_Down_Sense becomes 2 only
        /// because it comes next.
        /// </summary>
        Torch_Up_Sense = 1,            //1
        Torch_Down_Sense,              //2
        Preheat_Sense,                 //3
        Cut_Sense,                     //4
        Tracer_On_Path,                //5
        Arc_On_Sense,                  //6
        Select_Plasma,                 //7
        Remote_Pause,                  //8
        Program_Inhibit,               //9
        Drive_Disabled,                //10
        X_Home_Neg_OTravel,            //11
        X_Pos_OTravel,                 //12
        Y_Home_Neg_OTravel,            //13
        Y_Pos_OTravel,                 //14
        Z_Home_Neg_OTravel,            //15
        Z_Pos_OTravel,                 //16
        W_Home_Neg_OTravel,            //17
        W_Pos_OTravel,                 //18
        X_Neg_OTravel,                 //19
        Y_Neg_OTravel,                 //20
        Cycle_Stop,                    //21
        /// <summary>
        /// Cycle_Stop at 21 and Cycle_Start at 22 are separate numbers from Remote_Start at 33 and
        /// from Front_Panel_Stop and Front_Panel_Start at 356 and 357.
        /// </summary>
        Cycle_Start,                   //22
        PLC_Ready,                     //23
        Feed_Hold,                     //24
        Servo_Power_On,                //25
        X_Pos_Jog,                     //26
        X_Neg_Jog,                     //27
        Y_Pos_Jog,                     //28
        Y_Neg_Jog,                     //29
        Gas_Control_Read,              //30
        Gas_Control_Error,             //31
        Dual_Cut_Sense,                //32
        /// <summary>
        /// Remote_Start ends the first run at 33, and the explicit 35 on the next member skips 34,
        /// so casting 34 to InputFunction yields an unnamed value.
        /// </summary>
        Remote_Start,                  //33
        Tilt_Home_Pos_Otravel = 35,    //35
        Tilt_Home_Neg_Otravel,         //36
        Rotate_Home,                   //37
        Collision_Fault,               //38
        Auto_IHS_Offset,               //39
        /// <summary>
        /// Auto_IHS_Offset is 39 and this explicit 43 restarts the count, leaving 40, 41 and 42
        /// unnamed.
        /// </summary>
        Turn_High_Voltage_On = 43,     //43
        Turn_High_Voltage_Off,         //44
        /// <summary>
        /// From here to 92 the functions repeat in blocks of five: Enable_THC_n is 40 + 5n,
        /// THC_Automatic_n is 41 + 5n and Nozzle_Contact_Sense_n is 42 + 5n, and the last two slots
        /// of each block hold unrelated functions. For n = 4 this gives 60, 61 and 62, then
        /// Purge_Gas_Fault at 63 and Resonator_Fault at 64.
        /// </summary>
        Enable_THC_1,                  //45
        THC_Automatic_1,               //46
        Nozzle_Contact_Sense_1,        //47
        Turn_Mains_On,                 //48
        Turn_Mains_Off,                //49
        Enable_THC_2,                  //50
        THC_Automatic_2,               //51
        Nozzle_Contact_Sense_2,        //52
        Shutter_Opened,                //53
        Shutter_Closed,                //54
        Enable_THC_3,                  //55
        THC_Automatic_3,               //56
        Nozzle_Contact_Sense_3,        //57
        Laser_Mains,                   //58
        High_Voltage,                  //59
        Enable_THC_4,                  //60
        THC_Automatic_4,               //61
        Nozzle_Contact_Sense_4,        //62
        Purge_Gas_Fault,               //63
        Resonator_Fault,               //64
        Enable_THC_5,                  //65
        THC_Automatic_5,               //66
        Nozzle_Contact_Sense_5,        //67
        Chiller_Fault,                 //68
        Pulse_Laser,                   //69
        Enable_THC_6,                  //70
        THC_Automatic_6,               //71
        Nozzle_Contact_Sense_6,        //72
        Calibrate_CHS,                 //73
        Process_Control,               //74
        Enable_THC_7,                  //75
        THC_Automatic_7,               //76
        Nozzle_Contact_Sense_7,        //77
        Pulse_Laser_A,                 //78
        Assist_Gas_Select,             //79
        Enable_THC_8,                  //80
        THC_Automatic_8,               //81
        Nozzle_Contact_Sense_8,        //82
        Fume_Extraction_Select,        //83
        Laser_Power_Select,            //84
        Enable_THC_9,                  //85
        THC_Automatic_9,               //86
        Nozzle_Contact_Sense_9,        //87
        Purge_Gas_Select,              //88
        Anti_Spatter_Select,           //89
        Enable_THC_10,                 //90
        THC_Automatic_10,              //91
        Nozzle_Contact_Sense_10,       //92
        /// <summary>
        /// Numbering runs on past the last THC block without a gap, so Plasma1_Select directly
        /// follows Nozzle_Contact_Sense_10 at 92.
        /// </summary>
        Plasma1_Select,                //93
        Plasma2_Select,                //94
        Marker1_Select,                //95
        Marker2_Select,                //96
        Laser_Pointer_Select,          //97
        Auto_Height,                   //98
        Machine_Skew,                  //99
        Torch_Collision,               //100
        Fast_Stop,                     //101
        Test_Lifter,                   //102
        Tilt2_Home_Pos_Otravel,        //103
        Tilt2_Home_Neg_Otravel,        //104
        Rotate2_Home,                  //105
        /// <summary>
        /// Cut_Sense_n is 105 + n for n from 1 to 20, so Cut_Sense_7 is 112; this block is separate
        /// from the single Cut_Sense at 4.
        /// </summary>
        Cut_Sense_1,                   //106
        Cut_Sense_2,                   //107
        Cut_Sense_3,                   //108
        Cut_Sense_4,                   //109
        Cut_Sense_5,                   //110
        Cut_Sense_6,                   //111
        Cut_Sense_7,                   //112
        Cut_Sense_8,                   //113
        Cut_Sense_9,                   //114
        Cut_Sense_10,                  //115
        Cut_Sense_11,                  //116
        Cut_Sense_12,                  //117
        Cut_Sense_13,                  //118
        Cut_Sense_14,                  //119
        Cut_Sense_15,                  //120
        Cut_Sense_16,                  // 121
        Cut_Sense_17,                  //122
        Cut_Sense_18,                  //123
        Cut_Sense_19,                  //124
        Cut_Sense_20,                  //125
        Park_SKR,                      //126
        Park_DSKR,                     //127
        Remote_Jog,                    //128
        Remote_High_Jog,               //129
        Dual_Head_Collision,           // 130
        /// <summary>
        /// Fume_Extraction_Sense at 131 is a different number from Fume_Extraction_Select at 83, so
        /// looking up one never returns the other.
        /// </summary>
        Fume_Extraction_Sense, //131
        Safety_Mat,//132
        Jog_Up,//133
        Jog_Down,//134
        Jog_Left,//135
        Jog_Right,//136
        Tilt_Jog_Pos,//137
        Tilt_Jog_Neg,//138
        Rotate_Jog_Pos,//139
        /// <summary>
        /// Rotate_Jog_Neg at 140 is the last member before the explicit 161, so 141 to 160 have no
        /// name.
        /// </summary>
        Rotate_Jog_Neg,//140
        /// <summary>
        /// The explicit 161 restarts counting, so Arc_Error_Cntr1 to Arc_Error_Cntr8 run 161 to 168
        /// and Rdy_To_Fire_n after them is 168 + n, with Rdy_To_Fire_1 at 169.
        /// </summary>
        Arc_Error_Cntr1 = 161,
        Arc_Error_Cntr2,               //162
        Arc_Error_Cntr3,               //163
        Arc_Error_Cntr4,               //164
        Arc_Error_Cntr5,               //165
        Arc_Error_Cntr6,               //166
        Arc_Error_Cntr7,               //167
        Arc_Error_Cntr8,               //168
        Rdy_To_Fire_1,                 //169
        Rdy_To_Fire_2,                 //170
        Rdy_To_Fire_3,                 //171
        Rdy_To_Fire_4,                 //172
        Rdy_To_Fire_5,                 //173
        Rdy_To_Fire_6,                 //174
        Rdy_To_Fire_7,                 //175
        Rdy_To_Fire_8,                 //176
        /// <summary>
        /// Limit_Speed at 177 sits between the per-station blocks, and the four tilt overtravel
        /// members after it keep the positive-then-negative pairing.
        /// </summary>
        Limit_Speed,                   //177
        Tilt3_Home_Pos_Otravel,        //178
        Tilt3_Home_Neg_Otravel,        //179
        Tilt4_Home_Pos_Otravel,        //180
        Tilt4_Home_Neg_Otravel,        //181
        /// <summary>
        /// Twenty-station blocks follow back to back: Auto_Select_n is 181 + n, Manual_Select_n is
        /// 201 + n, Torch_Up_Sense_n is 221 + n, Torch_Down_Sense_n is 241 + n and Preheat_Sense_n
        /// is 261 + n. For station 12, Manual_Select_12 is 201 + 12 = 213. Adding a station to one
        /// block would shift every later block.
        /// </summary>
        Auto_Select_1,                 //182
        Auto_Select_2,                 //183
        Auto_Select_3,                 //184
        Auto_Select_4,                 //185
        Auto_Select_5,                 //186
        Auto_Select_6,                 //187
        Auto_Select_7,                 //188
        Auto_Select_8,                 //189
        Auto_Select_9,                 //190
        Auto_Select_10,                //191
        Auto_Select_11,                //192
        Auto_Select_12,                //193
        Auto_Select_13,                //194
        Auto_Select_14,                //195
        Auto_Select_15,                //196
        Auto_Select_16,                //197
        Auto_Select_17,                //198
        Auto_Select_18,                //199
        Auto_Select_19,                //200
        Auto_Select_20,                //201
        Manual_Select_1,               //202
        Manual_Select_2,               //203
        Manual_Select_3,               //204
        Manual_Select_4,               //205
        Manual_Select_5,               //206
        Manual_Select_6,               //207
        Manual_Select_7,               //208
        Manual_Select_8,               //209
        Manual_Select_9,               //210
        Manual_Select_10,              //211
        Manual_Select_11,              //212
        Manual_Select_12,              //213
        Manual_Select_13,              //214
        Manual_Select_14,              //215
        Manual_Select_15,              //216
        Manual_Select_16,              //217
        Manual_Select_17,              //218
        Manual_Select_18,              //219
        Manual_Select_19,              //220
        Manual_Select_20,              //221
        /// <summary>
        /// Torch_Up_Sense_1 at 222 is distinct from the single Torch_Up_Sense at 1; each numbered
        /// member addresses one station.
        /// </summary>
        Torch_Up_Sense_1,              //222
        Torch_Up_Sense_2,              //223
        Torch_Up_Sense_3,              //224
        Torch_Up_Sense_4,              //225
        Torch_Up_Sense_5,              //226
        Torch_Up_Sense_6,              //227
        Torch_Up_Sense_7,              //228
        Torch_Up_Sense_8,              //229
        Torch_Up_Sense_9,              //230
        Torch_Up_Sense_10,             //231
        Torch_Up_Sense_11,             //232
        Torch_Up_Sense_12,             //233
        Torch_Up_Sense_13,             //234
        Torch_Up_Sense_14,             //235
        Torch_Up_Sense_15,             //236
        Torch_Up_Sense_16,             //237
        Torch_Up_Sense_17,             //238
        Torch_Up_Sense_18,             //239
        Torch_Up_Sense_19,             //240
        Torch_Up_Sense_20,             //241
        Torch_Down_Sense_1,            //242
        Torch_Down_Sense_2,            //243
        Torch_Down_Sense_3,            //244
        Torch_Down_Sense_4,            //245
        Torch_Down_Sense_5,            //246
        Torch_Down_Sense_6,            //247
        Torch_Down_Sense_7,            //248
        Torch_Down_Sense_8,            //249
        Torch_Down_Sense_9,            //250
        Torch_Down_Sense_10,           //251
        Torch_Down_Sense_11,           //252
        Torch_Down_Sense_12,           //253
        Torch_Down_Sense_13,           //254
        Torch_Down_Sense_14,           //255
        Torch_Down_Sense_15,           //256
        Torch_Down_Sense_16,           //257
        Torch_Down_Sense_17,           //258
        Torch_Down_Sense_18,           //259
        Torch_Down_Sense_19,           //260
        Torch_Down_Sense_20,           //261
        Preheat_Sense_1,               //262
        Preheat_Sense_2,               //263
        Preheat_Sense_3,               //264
        Preheat_Sense_4,               //265
        Preheat_Sense_5,               //266
        Preheat_Sense_6,               //267
        Preheat_Sense_7,               //268
        Preheat_Sense_8,               //269
        Preheat_Sense_9,               //270
        Preheat_Sense_10,              //271
        Preheat_Sense_11,              //272
        Preheat_Sense_12,              //273
        Preheat_Sense_13,              //274
        Preheat_Sense_14,              //275
        Preheat_Sense_15,              //276
        Preheat_Sense_16,              //277
        Preheat_Sense_17,              //278
        Preheat_Sense_18,              //279
        Preheat_Sense_19,              //280
        Preheat_Sense_20,              //281
        /// <summary>
        /// Six single functions at 282 to 287 sit between the Preheat_Sense block and the
        /// Raise_Torch block, and this moves the Raise_Torch base to 287.
        /// </summary>
        Raise_All_Torches,             //282
        Auto_Select_All,               //283
        Manual_Ignition_Select,        //284
        High_Preheat_Select,           //285
        Low_Preheat_Select,            //286
        Pierce_Select,                 //287
        /// <summary>
        /// Raise_Torch_n is 287 + n and Lower_Torch_n is 307 + n, so Raise_Torch_20 is 307 and
        /// Lower_Torch_1 follows at 308.
        /// </summary>
        Raise_Torch_1,                 //288
        Raise_Torch_2,                 //289
        Raise_Torch_3,                 //290
        Raise_Torch_4,                 //291
        Raise_Torch_5,                 //292
        Raise_Torch_6,                 //293
        Raise_Torch_7,                 //294
        Raise_Torch_8,                 //295
        Raise_Torch_9,                 //296
        Raise_Torch_10,                //297
        Raise_Torch_11,                //298
        Raise_Torch_12,                //299
        Raise_Torch_13,                //300
        Raise_Torch_14,                //301
        Raise_Torch_15,                //302
        Raise_Torch_16,                //303
        Raise_Torch_17,                //304
        Raise_Torch_18,                //305
        Raise_Torch_19,                //306
        Raise_Torch_20,                //307
        Lower_Torch_1,                 //308
        Lower_Torch_2,                 //309
        Lower_Torch_3,                 //310
        Lower_Torch_4,                 //311
        Lower_Torch_5,                 //312
        Lower_Torch_6,                 //313
        Lower_Torch_7,                 //314
        Lower_Torch_8,                 //315
        Lower_Torch_9,                 //316
        Lower_Torch_10,                //317
        Lower_Torch_11,                //318
        Lower_Torch_12,                //319
        Lower_Torch_13,                //320
        Lower_Torch_14,                //321
        Lower_Torch_15,                //322
        Lower_Torch_16,                //323
        Lower_Torch_17,                //324
        Lower_Torch_18,                //325
        Lower_Torch_19,                //326
        Lower_Torch_20,                //327
        High_Voltage_Lock,             //328
        Shutter_Lock,                  //329
        Pulse_Laser_Enable,            //330
        Pendant_Enable,                //331
        Upper_Pallet_In_Select,        //332
        Upper_Pallet_Out_Select,       //333
        Lower_Pallet_In_Select,        //334
        Lower_Pallet_Out_Select,       //335
        Pallets_Ready,                 //336
        /// <summary>
        /// Raise_Torch_1_A and Lower_Torch_1_A at 337 and 338 are separate inputs from
        /// Raise_Torch_1 at 288 and Lower_Torch_1 at 308. Likewise Jog_Up_A to Jog_Right_A at 339
        /// to 342 differ from Jog_Up to Jog_Right at 133 to 136.
        /// </summary>
        Raise_Torch_1_A,               //337
        Lower_Torch_1_A,               //338
        Jog_Up_A,                      //339
        Jog_Down_A,                    //340
        Jog_Left_A,                    //341
        Jog_Right_A,                   //342
        /// <summary>
        /// Each pallet position input is paired with a slowdown input, for example Upper_Pallet_In
        /// at 343 and Upper_Pallet_In_Slowdown at 344; Hitch_Position at 349 has no slowdown
        /// partner.
        /// </summary>
        Upper_Pallet_In,               //343 
        Upper_Pallet_In_Slowdown,      //344
        Upper_Pallet_Out,              //345
        Upper_Pallet_Out_Slowdown,     //346
        Upper_Pallet_Hitch,            //347
        Upper_Pallet_Hitch_Slowdown,   //348
        Hitch_Position,                //349
        Lower_Pallet_In,               //350
        Lower_Pallet_In_Slowdown,      //351
        Lower_Pallet_Out,              //352
        Lower_Pallet_Out_Slowdown,     //353
        Pulse_Laser_Enable_A,          //354
        Change_Pallets,                //355
        /// <summary>
        /// Front_Panel_Stop to Front_Panel_E_Stop occupy 356 to 359, while
        /// Front_Panel_Backup_On_Path and Front_Panel_Forward_On_Path land at 377 and 378 because
        /// they sit later in the list.
        /// </summary>
        Front_Panel_Stop,              //356
        Front_Panel_Start,             //357
        Front_Panel_Manual,            //358
        Front_Panel_E_Stop,            //359
        Auto_Plate_Align_Sensor1,      //360
        Cut_Select,                    //361
        Lower_All_Torches,             //362
        /// <summary>
        /// Aux_Function_Select_n is 362 + n, so Aux_Function_Select_10 is 372 and
        /// Auto_Plate_Align_Sensor2 follows at 373, well apart from Auto_Plate_Align_Sensor1 at
        /// 360.
        /// </summary>
        Aux_Function_Select_1,         //363
        Aux_Function_Select_2,         //364
        Aux_Function_Select_3,         //365
        Aux_Function_Select_4,         //366
        Aux_Function_Select_5,         //367
        Aux_Function_Select_6,         //368
        Aux_Function_Select_7,         //369
        Aux_Function_Select_8,         //370
        Aux_Function_Select_9,         //371
        Aux_Function_Select_10,        //372
        Auto_Plate_Align_Sensor2,      //373
        N2_Fault,                      //374
        Beam_Path_Interlock,           //375
        Remote_Manual,                 //376
        Front_Panel_Backup_On_Path,    //377
        Front_Panel_Forward_On_Path,   //378
        Align_Sensor_Down,             //379
        Align_Sensor_Up,               //380
        Cut_Gas_Fault,                 //381
        Waterjet_Fault,                //382
        Tool_Cycle_Active,             //383
        Regen_Active,                  //384
        /// <summary>
        /// Axis_1_Fault to Axis_4_Fault run 385 to 388, ahead of Servo_Power_OK at 389, which is a
        /// different input from Servo_Power_On at 25.
        /// </summary>
        Axis_1_Fault,                  //385
        Axis_2_Fault,                  //386
        Axis_3_Fault,                  //387
        Axis_4_Fault,                  //388
        Servo_Power_OK,                //389
        Dry_Contact_Mode,              //390
        Low_Oil_Level,                 //391
        Low_Air_Pressure,              //392
        Foot_Sensor_Up,                //393
        /// <summary>
        /// Max_Input is set to 393 explicitly, the same value as Foot_Sensor_Up, so a check written
        /// as value &lt;= Max_Input accepts Foot_Sensor_Up and one written as value &lt; Max_Input
        /// rejects it. Because two names share 393, converting that value to text, for instance
        /// with ToString, may give either name. If a member is inserted anywhere above,
        /// Foot_Sensor_Up becomes 394 while Max_Input stays 393.
        /// </summary>
        Max_Input = 393
    }
}
