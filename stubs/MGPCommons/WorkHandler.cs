// Stand-in for the maker's commons library (MGPCommons.Class.WorkHandler): Post runs the work at once,
// on the calling thread.
using System;

namespace MGPCommons.Class
{
    public static class WorkHandler
    {
        public static void Post(Action work)
        {
            work();
        }
    }
}
