/*
 * Records communication strings in a 1000-slot ring held in static fields shared by all instances,
 * overwriting the oldest slot once the write index wraps.
 */
namespace XM500_Configurator
{
    class cf_comm_data
    {
        public void save_comm_data(string s_comm_data_string)
        {

            // Removing \n before expanding \r turns both "a\r\nb" and "a\rb" into "a\r\nb"; a lone
            // \n simply disappears.
            s_comm_data_string = s_comm_data_string.Replace("\n", "");
            s_comm_data_string = s_comm_data_string.Replace("\r", "\r\n");

            asz_comm_data[s32_comm_data_current] = s_comm_data_string;

            // After writing slot 999 the index resets to 0.
            if (s32_comm_data_current < (s32_comm_data_max_size - 1))
            {
                s32_comm_data_current++;
            }
            else
            { 
                s32_comm_data_current = 0;
            }
        }

        public static int s32_comm_data_max_size = 1000;
        public static string[] asz_comm_data = new string[s32_comm_data_max_size];

        public static int s32_comm_data_current = 0;
        public static int s32_comm_data_last = 0;

    }//******* end of class *******
}
