/*
 * A small complex number for FFT code, with real part a and imaginary part b. Each static helper
 * builds and returns a new value from its arguments and leaves them unchanged: integer power
 * through polar form, scaling by a real, product, sum and difference.
 */
using System;

namespace PocketLab
{
    /// <summary>
    /// 复数，FFT 变换使用
    /// </summary>
    public struct complex
    {
        public double a;    //实部
        public double b;    //虚部

        /// <summary>
        /// 复数的整数次幂
        /// </summary>
        /// <param name="x">复数</param>
        /// <param name="n">幂次</param>
        /// <returns></returns>
        public static complex powcc(complex x, int n)
        {
            complex temp;
            // 按极坐标计算：模取 n 次幂，幅角乘以 n
            double r = Math.Pow(Math.Sqrt(x.a * x.a + x.b * x.b), n);
            double angle = Math.Atan2(x.b, x.a) * n;
            // Example: x = i and n = 2 give r = 1 and angle = π, so the result is -1 with an
            // imaginary part near 1e-16 rather than exactly 0; any x with n = 0 gives 1.
            temp.a = r * Math.Cos(angle);
            temp.b = r * Math.Sin(angle);
            return temp;
        }

        /// <summary>
        /// 实数与复数的乘积
        /// </summary>
        public static complex commul(double x, complex y)
        {
            complex temp;
            temp.a = x * y.a;
            temp.b = x * y.b;
            return temp;
        }

        /// <summary>
        /// 两个复数的乘积
        /// </summary>
        public static complex commul(complex x, complex y)
        {
            complex temp;
            // (a+bi)(c+di) = (ac−bd) + (ad+bc)i; for example, (1+2i)(3+4i) gives a = -5 and b =
            // 10.
            temp.a = x.a * y.a - x.b * y.b;
            temp.b = x.a * y.b + x.b * y.a;
            return temp;
        }

        /// <summary>
        /// 两个复数的和
        /// </summary>
        public static complex comsum(complex x, complex y)
        {
            complex temp;
            temp.a = x.a + y.a;
            temp.b = x.b + y.b;
            return temp;
        }

        /// <summary>
        /// 两个复数的差
        /// </summary>
        public static complex decrease(complex x, complex y)
        {
            complex temp;
            temp.a = x.a - y.a;
            temp.b = x.b - y.b;
            return temp;
        }
    }
}
