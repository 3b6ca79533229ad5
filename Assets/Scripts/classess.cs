/*
 * Holds three integer dimensions set through separate methods and multiplies them for the volume;
 * for example 2, 3 and 4 give 24.
 */
using UnityEngine;

public class classess  {

   public int Length;
   public int Height;
   public int Width;

    public void Lenght(int len)
    {
        Length = len;
    }

    public void hieght(int hie)
    {
        Height = hie;
    }

    public void width(int wid)
    {

        Width = wid;
    }

    public int  Volume()
    {
        return Length * Height * Width;
    }

}
