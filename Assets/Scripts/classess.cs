using UnityEngine;

public class classess  {

   public int A;
   public int B;
   public int C;

    public void Lenght(int len)
    {
        A = len;
    }

    public void hieght(int hie)
    {
        B = hie;
    }

    public void width(int wid)
    {

        C = wid;
    }

    public int  Addition()
    {
        int D;
        // Returns the product, e.g. 2, 3 and 4 give 24. Unchecked int arithmetic wraps on
        // overflow.
        D = A * B * C;
        return D;
    }

}
