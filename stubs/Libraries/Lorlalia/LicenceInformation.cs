// Stand-in for the outside LorlaLiaLicence library's licence information: the licence check always
// refuses, so the program stays in demo mode.
namespace LorlaLiaLicence.Licence
{
    public class LicenceInformation
    {
        public bool IsTrayProgram
        {
            get { return false; }
        }

        public bool Loaded()
        {
            return false;
        }
    }
}
