/*
 * Command-line entry point that either writes random sample data to data.txt or reads numbers from
 * standard input and reports their sample standard deviation. The first argument picks the mode:
 * -help prints usage, -generate hands count and range to stddev_generator, no argument reads
 * input, and any other argument is rejected. Reading keeps only running totals (sum, sum of
 * squares and count) through CalcMath, so the numbers themselves are not stored. The deviation is
 * printed and also written to vystup.txt in the current directory.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using RenteRel;
using stddev;

class Program
{
    static void Main(string[] args)
    {
        var math = new CalcMath();
        string outputFile = "vystup.txt";
        // Defaults used when -generate comes without a count or range: 1000 values in [0, 100).
        int count = 1000;
        double minValue = 0;
        double maxValue = 100;

        //-help argument
        if (args.Length > 0)
        {
            if (args[0] == "-help")
            {
                Console.WriteLine("Usage: stddev [option]");
                Console.WriteLine("-help: Show help message");
                Console.WriteLine("stddev < *file*: Calculate standard deviation from file");
                Console.WriteLine("-generate: Generate random data for standard deviation calculation into data.txt");
                Console.WriteLine("EXAMPLE: stddev -generate");
                Console.WriteLine("-generate *count*: generate but with variable amount of numbers (int) generated");
                Console.WriteLine("EXAMPLE: stddev -generate 50");
                Console.WriteLine("-generate *count* *min value* *max value*: generate but with variable amount of numbers (int) generated and custom range (double)");
                Console.WriteLine("EXAMPLE: stddev -generate 50 -10 10");
                return;
            }
        }

        // Generate arguments
        if (args.Length > 0 && args[0] == "-generate")
        {
            try
            {
                if (args.Length == 1)
                {
                    stddev_generator.GenerateData(count, minValue, maxValue);
                }
                else if (args.Length == 2)
                {
                    // A second argument sets only the count; the range stays 0 to 100.
                    if (int.TryParse(args[1], out count))
                    {
                        stddev_generator.GenerateData(count, minValue, maxValue);
                    }
                    else
                    {
                        Console.WriteLine("Error. Invalid count of numbers provided. Please provide a valid integer.");
                    }
                }
                else if (args.Length == 4)
                {
                    if (int.TryParse(args[1], out count) &&
                        double.TryParse(args[2], out minValue) &&
                        double.TryParse(args[3], out maxValue))
                    {
                        // Equal or reversed bounds are refused before any file is written.
                        if (minValue >= maxValue)
                        {
                            Console.WriteLine("Error. Min value must be less than max value.");
                            return;
                        }
                        stddev_generator.GenerateData(count, minValue, maxValue);
                    }
                    else
                    {
                        Console.WriteLine("Error. Invalid arguments provided. Please provide a valid integer for count and valid numbers for min and max.");
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Error while generating data: " + e.Message);
            }
        }
        else
        {
            if (args.Length > 0)
            {
                Console.WriteLine("Error. Invalid argument provided. Please use -help for usage instructions.");
                return;
            }

            double Sum = 0;
            double Sum_square = 0;
            int count_of_numbers = 0;

            try
            {
                string line;
                // Reading input from console. If there are extra spaces, they will be removed via regex
                while ((line = Console.ReadLine()) != null)
                {
                    // Collapsing every run of whitespace, tabs included, to one space lets Split('
                    // ') separate numbers however they are spaced; a leading or trailing space
                    // still yields an empty token, which TryParse rejects.
                    line = Regex.Replace(line, @"\s+", " "); 
                    string[] data = line.Split(' ');

                    foreach (var number_data in data)
                    {
                        // Tokens that do not parse as double under the current culture are skipped
                        // silently, so words mixed into the data do not stop the run.
                        if (double.TryParse(number_data, out double number))
                        {
                            // Only the totals are updated; e.g. input 2 4 4 4 5 5 7 9 gives Sum
                            // 40, Sum_square 232 and count 8.
                            Sum = math.Add(Sum, number);
                            double PowerNumber = math.Power(number);
                            Sum_square = math.Add(Sum_square, PowerNumber);
                            count_of_numbers++;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Error while reading data: " + e.Message);
                return;
            }

            try
            {
                // At least two values are needed because the sample variance divides by n - 1.
                if (count_of_numbers > 1)
                {
                    // Computes the sample variance as (Σx² − n·mean²)/(n − 1), algebraically equal
                    // to Σ(x − mean)²/(n − 1). For the example above: mean 5, n·mean² = 200, (232
                    // − 200)/7 ≈ 4.571, deviation ≈ 2.138.
                    double Average = math.Divide(Sum, count_of_numbers);
                    double AveragePower = math.Power(Average);
                    // An int and a double select the double overload; Subtract(count_of_numbers,
                    // 1) below uses the int overload and is widened to double.
                    double deviationPart = math.Multiply(count_of_numbers, AveragePower);
                    double VariancePart = math.Subtract(Sum_square, deviationPart);
                    double Degree = math.Subtract(count_of_numbers, 1);
                    double Variance = math.Divide(VariancePart, Degree);
                    // When all values are almost equal, rounding can leave VariancePart slightly
                    // below zero; Root then throws and the catch below reports it.
                    double standard_deviation = math.Root(Variance);

                    Console.WriteLine("Deviation: " + standard_deviation.ToString());
                    string outputPath = Path.Combine(Directory.GetCurrentDirectory(), outputFile);
                    // StreamWriter with a path creates or overwrites the file, so each run keeps
                    // only the latest result.
                    using (StreamWriter output_file = new StreamWriter(outputPath))
                    {
                        output_file.WriteLine("Deviation: " + standard_deviation.ToString());
                    }
                }
                else
                {
                    Console.WriteLine("Error. Not enough numbers for calculation. Please input more numbers into data.txt");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Error during calculation: " + e.Message);
            }
            return;
        }
    }
}
