/*
 * Holds an hour, minute and second plus an int array; the constructor keeps the array reference,
 * so struct copies share one array.
 */
namespace TTR01U21 {
  public struct ChrtData  {
    public int      hh;
    public int      mm;
    public int      ss;
    public int[]    tt;
    //************************************************
    //************************************************
    //************************************************
    public ChrtData (int[] t, int h, int m, int s)
    {
      hh=h;
      mm=m;
      ss=s;
      tt=t;
  }
}
}
