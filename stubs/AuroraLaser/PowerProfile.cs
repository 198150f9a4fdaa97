// Stand-in for the laser library AuroraLaser (TRUMPF TruPulse laser control), which is not
// available here. Only what this program uses: RecipeWeldingLines keeps a list of power profiles
// and creates them with the parameterless constructor; their content lives in the laser.

namespace AuroraLaser
{
    /// <summary>
    /// A laser power profile, picked by ScannerParam.PowerProfileID when UsePowerProfile is set.
    /// </summary>
    public class PowerProfile
    {
        public PowerProfile()
        {
        }
    }
}
