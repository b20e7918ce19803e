/*
 * Declares a connector class whose only member is an empty parameterless constructor.
 */
namespace Welvidor.RevitAPI.Element
{
    public class MepConnector
    {
        public MepConnector()
        {

        }
    }
}
