/*
 * Terminate ends the process through Environment.Exit with code 0 whatever reason says. Reset and
 * the constructor are empty, and Synchronize only takes a private lock.
 */
namespace App.Security
{
    internal class ApplicationController
    {
        private readonly object locker = new object();
        public void Reset()
        {
            
        }

        public void Synchronize(object state)
        {
            lock (locker)
            {
                
            }
        }

        public static void Terminate(string reason)
        {
            System.Environment.Exit(0);
        }

        public ApplicationController()
        {

        }
    }
}
