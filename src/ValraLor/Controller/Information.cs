/*
 * Holds an info-type enumeration with one version entry and an empty constructor.
 */
namespace ValraLor.Controller
{
    public class Information
    {
        public enum Infotype { INFO_VERSION = 1 }

        public Information()
        {

        }
    }
}
