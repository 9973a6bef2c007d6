/*
 * Models one numbered station: its tool, lifter and name, whether it is enabled, and its mode.
 * DisabledMode, ManualMode and ProgramMode are views of Mode: setting one true selects that mode,
 * setting the current one false falls back to Disabled.
 */
using InternalComms;

namespace Models
{
    public class Station : Synchronizable
    {
        public Station(int index, ICNC cnc) : base(cnc)
        {
            Index = index;
            Name = "";
        }

        public int Index { get; }

        public string Name { get; set; }

        public CuttingTool Tool { get; set; }

        public Lifter Lifter { get; set; }

        public bool Enabled { get; set; }

        public StationMode Mode { get; set; }

        public void Configure(CuttingTool tool, Lifter lifter, string name)
        {
            Tool = tool;
            Lifter = lifter;
            Name = name ?? "";
        }

        public bool DisabledMode
        {
            get { return Mode == StationMode.Disabled; }
            set { SetFlag(StationMode.Disabled, value); }
        }

        public bool ManualMode
        {
            get { return Mode == StationMode.Manual; }
            set { SetFlag(StationMode.Manual, value); }
        }

        public bool ProgramMode
        {
            get { return Mode == StationMode.Program; }
            set { SetFlag(StationMode.Program, value); }
        }

        void SetFlag(StationMode mode, bool value)
        {
            if (value) Mode = mode;
            else if (Mode == mode) Mode = StationMode.Disabled;
        }
    }
}
