/*
 * Keeps a stopwatch that counts calls rather than real time. increase advances it only while go is
 * true and formats the reading as minutes, seconds and milliseconds joined by ": ". stop zeroes
 * the reading, and drawTimer returns the last formatted string.
 */
using System;

namespace XNAStuding
{
    class Timer
    {
         public bool go;
        private string time;
        public int msec=0,min=0,sec=0;
        protected string ms=" ", secstr= " ",minstr = " ";
       

        public Timer()
        {
            // Shown until the first increase or stop replaces it with the unpadded form.
            time = "00:00:00";
            go = false;
           
        }

        public string stop()
        {
            msec = 0;
            min = 0;
            sec = 0;
            ms = Convert.ToString(msec);
            secstr = Convert.ToString(sec);
            minstr = Convert.ToString(min);
            time = minstr + ": " + secstr + ": " + ms;
            
            return time;
        }
        /// <summary>
        /// Adds 2 to msec per call while counting, 1 and then 1 more below 1000. msec therefore
        /// runs 2, 4, …, 998, 1000, and a second ticks every 500 calls.
        /// </summary>
        public string increase()
        {
            if (go == true)
            {

                msec += 1;

                if (msec < 1000)
                {
                    msec++;
                }

                if (msec == 1000)
                {
                    sec += 1;
                    msec = 0;
                }

                if (sec >= 60)
                {
                    min += 1;
                    sec = 0;
                    msec = 0;
                }
            }
            ms = Convert.ToString(msec);
            secstr = Convert.ToString(sec);
            minstr = Convert.ToString(min);
            time = minstr + ": " + secstr + ": " + ms;  
            return time;

        }
        public string drawTimer()
         {
            return time;
          }


       
    }
}
