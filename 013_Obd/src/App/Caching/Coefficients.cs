/*
 * Holds three doubles and a PhaseCoefficients object; every field is readonly and set once in the
 * constructor.
 */
namespace App.Caching
{
  public class Coefficients
  {
    private readonly double first;
    private readonly double second;
    private readonly double third;
    private readonly PhaseCoefficients phases;

    public Coefficients(double first, double second, double third, PhaseCoefficients phases)
    {
      this.first = first;
      this.second = second;
      this.third = third;
      this.phases = phases;
    }
  }
}
