/*
 * Fills data.txt in the current directory with count random doubles, one per line, for the stddev
 * reader to consume; on any error the partial file is deleted and false is returned.
 */
using System;
using System.IO;

namespace stddev
{
    public static class stddev_generator
    {
        public static bool GenerateData(int count, double minValue, double maxValue)
        {
            try
            {
                Random random = new Random();
                using (StreamWriter output_file = new StreamWriter("data.txt"))
                {
                    for (int i = 0; i < count; i++)
                    {
                        // NextDouble is in [0, 1), so values lie in [minValue, maxValue): with -10
                        // and 10, a draw of 0.25 maps to -5.
                        double randomNumber = minValue + random.NextDouble() * (maxValue - minValue);
                        output_file.WriteLine(randomNumber);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("Error generating data: " + e.Message);
                if (File.Exists("data.txt"))
                {
                    File.Delete("data.txt");
                }
                return false;
            }
        }
    }
}
