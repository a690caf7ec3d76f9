/*
 * Empty internal class in belbenor with only a parameterless constructor.
 */
using System.Net.Sockets;



namespace belbenor
{
    class StudyPlaceholder
    {
        public StudyPlaceholder()
        {
        
        }
    }
}
