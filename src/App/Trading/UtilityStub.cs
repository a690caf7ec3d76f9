/*
 * Empty public class in App.Trading with only a parameterless constructor.
 */
using System.Net.Sockets;


namespace App.Trading
{
    public class UtilityStub
    {
        public UtilityStub()
        { }
    }
}
