/*
 * Contract for putting a numbered station into program, manual or disabled mode.
 */
namespace Models
{
    public interface IStationControl
    {
        void SetStationToProgramMode(int station);
        void SetStationToManualMode(int station);
        void SetStationToDisabledMode(int station);
    }
}
