// Stand-in for the nesting container service (IAppContainerService): it keeps the sheet it is
// focused on and the parts it is sent, and answers a nest that places the parts side by side
// along the sheet's X axis, each behind an offset line. It prints each call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Managed.ProNestCNCContainerService;

namespace NestingService
{
    public class NestingService : IAppContainerService
    {
        private readonly List<string> _parts = new List<string>();
        private string _unitType = "Metric";
        private double _sheetX;
        private double _sheetY;

        public void FocusApp(string unitType, double x, double y, int up, int right, List<CustomerModule> moduleList, List<string> plasmaToolTypes, int cutModeSelection)
        {
            _unitType = unitType;
            _sheetX = x;
            _sheetY = y;
            Console.WriteLine("nesting: focus {0} sheet {1} x {2}, modules {3}, plasma {4}, cut mode {5}", unitType, x, y,
                string.Join(",", moduleList.Select(m => m.Name)), string.Join(",", plasmaToolTypes), cutModeSelection);
        }

        public bool IsAlive() => true;

        public void LoadCNCPart(string part)
        {
            _parts.Add(part);
            Console.WriteLine("nesting: part {0} loaded ({1} lines)", _parts.Count, part.Split('\n').Length);
        }

        public string GetNest()
        {
            var spacing = _parts.Count == 0 ? 0 : _sheetX / _parts.Count;
            var nest = new StringBuilder();
            nest.AppendLine(string.Format(CultureInfo.InvariantCulture, "(NEST {0} PARTS ON {1} X {2} {3})", _parts.Count, _sheetX, _sheetY, _unitType.ToUpperInvariant()));
            for (var i = 0; i < _parts.Count; i++)
            {
                nest.AppendLine(string.Format(CultureInfo.InvariantCulture, "G92 X{0} Y0", -i * spacing));
                nest.AppendLine(_parts[i].TrimEnd());
            }
            Console.WriteLine("nesting: nest of {0} parts sent", _parts.Count);
            return nest.ToString();
        }

        public bool IsNestComplete() => _parts.Count > 0;

        public bool IsNestSessionCanceled() => false;

        public Task FocusAppAsync(string unitType, double x, double y, int up, int right, List<CustomerModule> moduleList, List<string> plasmaToolTypes, int cutModeSelection) =>
            Task.Run(() => FocusApp(unitType, x, y, up, right, moduleList, plasmaToolTypes, cutModeSelection));

        public Task<bool> IsAliveAsync() => Task.FromResult(IsAlive());

        public Task LoadCNCPartAsync(string part) => Task.Run(() => LoadCNCPart(part));

        public Task<string> GetNestAsync() => Task.FromResult(GetNest());

        public Task<bool> IsNestCompleteAsync() => Task.FromResult(IsNestComplete());

        public Task<bool> IsNestSessionCanceledAsync() => Task.FromResult(IsNestSessionCanceled());
    }
}
