// Stand-in for Borland's unit Math (class Borland.Vcl.Units.Math): angle conversions, hyperbolic
// and inverse functions, array minimum/maximum, powers and logarithms, and the finance functions
// (standard time-value-of-money formulas). Written from the callers in this project; not Borland's code.
using M = System.Math;

namespace Borland.Vcl
{
    public enum TPaymentTime { ptEndOfPeriod, ptStartOfPeriod }
}

namespace Borland.Vcl.Units
{
    public class Math
    {
        public const float MaxSingle = float.MaxValue;

        public static double DegToRad(double Degrees) => Degrees * M.PI / 180;
        public static double RadToDeg(double Radians) => Radians * 180 / M.PI;
        public static double GradToRad(double Grads) => Grads * M.PI / 200;
        public static double RadToGrad(double Radians) => Radians * 200 / M.PI;
        public static double CycleToRad(double Cycles) => Cycles * 2 * M.PI;
        public static double RadToCycle(double Radians) => Radians / (2 * M.PI);
        public static double ArcTan2(double Y, double X) => M.Atan2(Y, X);
        public static double ArcSin(double X) => M.Asin(X);
        public static double ArcCos(double X) => M.Acos(X);
        public static double Tan(double X) => M.Tan(X);
        public static double Cotan(double X) => 1 / M.Tan(X);
        public static double Sinh(double X) => M.Sinh(X);
        public static double Cosh(double X) => M.Cosh(X);
        public static double Tanh(double X) => M.Tanh(X);
        public static double ArcSinh(double X) => M.Log(X + M.Sqrt(X * X + 1));
        public static double ArcCosh(double X) => M.Log(X + M.Sqrt(X * X - 1));
        public static double ArcTanh(double X) => 0.5 * M.Log((1 + X) / (1 - X));
        public static double Hypot(double X, double Y) => M.Sqrt(X * X + Y * Y);

        public static double MinValue(double[] Data) { double r = Data[0]; foreach (var d in Data) if (d < r) r = d; return r; }
        public static double MaxValue(double[] Data) { double r = Data[0]; foreach (var d in Data) if (d > r) r = d; return r; }
        public static int MinIntValue(int[] Data) { int r = Data[0]; foreach (var d in Data) if (d < r) r = d; return r; }
        public static int MaxIntValue(int[] Data) { int r = Data[0]; foreach (var d in Data) if (d > r) r = d; return r; }
        public static int Max(int A, int B) => M.Max(A, B);
        public static double Max(double A, double B) => M.Max(A, B);

        /// <summary>Equal within Epsilon; with Epsilon 0, within a resolution scaled to the values.</summary>
        public static bool SameValue(double A, double B, double Epsilon = 0)
        {
            if (Epsilon == 0) Epsilon = M.Max(M.Min(M.Abs(A), M.Abs(B)) * 1E-12, 1E-12);
            return A > B ? A - B <= Epsilon : B - A <= Epsilon;
        }
        public static double Power(double Base, double Exponent) => M.Pow(Base, Exponent);
        public static double IntPower(double Base, int Exponent) => M.Pow(Base, Exponent);
        public static double LogN(double Base, double X) => M.Log(X) / M.Log(Base);
        public static double Log10(double X) => M.Log10(X);
        public static int Ceil(double X) => (int)M.Ceiling(X);
        public static int Floor(double X) => (int)M.Floor(X);
        /// <summary>Splits X into Mantissa (magnitude in [0.5, 1)) times 2 to the Exponent.</summary>
        public static void Frexp(double X, ref double Mantissa, ref int Exponent)
        {
            Exponent = 0;
            if (X == 0 || double.IsNaN(X) || double.IsInfinity(X)) { Mantissa = X; return; }
            Exponent = (int)M.Floor(M.Log(M.Abs(X), 2)) + 1;
            Mantissa = X / M.Pow(2, Exponent);
            if (M.Abs(Mantissa) >= 1) { Mantissa /= 2; Exponent++; }
            else if (M.Abs(Mantissa) < 0.5) { Mantissa *= 2; Exponent--; }
        }
        public static double Ldexp(double X, int P) => X * M.Pow(2, P);

        // ---- finance: Rate per period, payments negative when paid out ----
        static double Annuity(double Rate, int NPeriods, TPaymentTime PaymentTime) =>
            Rate == 0 ? NPeriods : (M.Pow(1 + Rate, NPeriods) - 1) / Rate * (PaymentTime == TPaymentTime.ptStartOfPeriod ? 1 + Rate : 1);
        public static double FutureValue(double Rate, int NPeriods, double Payment, double PresentValue, TPaymentTime PaymentTime) =>
            -(PresentValue * M.Pow(1 + Rate, NPeriods) + Payment * Annuity(Rate, NPeriods, PaymentTime));
        public static double PresentValue(double Rate, int NPeriods, double Payment, double FutureValue, TPaymentTime PaymentTime) =>
            -(FutureValue + Payment * Annuity(Rate, NPeriods, PaymentTime)) / M.Pow(1 + Rate, NPeriods);
        public static double Payment(double Rate, int NPeriods, double PresentValue, double FutureValue, TPaymentTime PaymentTime) =>
            -(FutureValue + PresentValue * M.Pow(1 + Rate, NPeriods)) / Annuity(Rate, NPeriods, PaymentTime);
        public static double NumberOfPeriods(double Rate, double Payment, double PresentValue, double FutureValue, TPaymentTime PaymentTime)
        {
            if (Rate == 0) return -(PresentValue + FutureValue) / Payment;
            double p = Payment * (PaymentTime == TPaymentTime.ptStartOfPeriod ? 1 + Rate : 1) / Rate;
            return M.Log((p - FutureValue) / (p + PresentValue)) / M.Log(1 + Rate);
        }
        /// <summary>The interest part of the payment in Period (1-based).</summary>
        public static double InterestPayment(double Rate, int Period, int NPeriods, double PresentValue, double FutureValue, TPaymentTime PaymentTime)
        {
            double pmt = Payment(Rate, NPeriods, PresentValue, FutureValue, PaymentTime);
            if (PaymentTime == TPaymentTime.ptStartOfPeriod && Period == 1) return 0;
            double balance = -Math.FutureValue(Rate, Period - 1, pmt, PresentValue, PaymentTime);
            if (PaymentTime == TPaymentTime.ptStartOfPeriod) balance += pmt;
            return -balance * Rate;
        }
        /// <summary>The principal part of the payment in Period.</summary>
        public static double PeriodPayment(double Rate, int Period, int NPeriods, double PresentValue, double FutureValue, TPaymentTime PaymentTime) =>
            Payment(Rate, NPeriods, PresentValue, FutureValue, PaymentTime) - InterestPayment(Rate, Period, NPeriods, PresentValue, FutureValue, PaymentTime);
        /// <summary>The rate per period, found by the secant method.</summary>
        public static double InterestRate(int NPeriods, double Payment, double PresentValue, double FutureValue, TPaymentTime PaymentTime)
        {
            double F(double r) => PresentValue * M.Pow(1 + r, NPeriods) + Payment * Annuity(r, NPeriods, PaymentTime) + FutureValue;
            return Solve(F, 0.1);
        }
        public static double NetPresentValue(double Rate, double[] CashFlows, TPaymentTime PaymentTime)
        {
            double r = 0;
            for (int i = 0; i < CashFlows.Length; i++)
                r += CashFlows[i] / M.Pow(1 + Rate, PaymentTime == TPaymentTime.ptStartOfPeriod ? i : i + 1);
            return r;
        }
        /// <summary>The rate at which the cash flows (the first at time 0) are worth nothing today.</summary>
        public static double InternalRateOfReturn(double Guess, double[] CashFlows)
        {
            double F(double r) { double s = 0; for (int i = 0; i < CashFlows.Length; i++) s += CashFlows[i] / M.Pow(1 + r, i); return s; }
            return Solve(F, Guess);
        }
        static double Solve(System.Func<double, double> F, double guess)
        {
            double x0 = guess, x1 = guess == 0 ? 0.01 : guess * 1.1, f0 = F(x0);
            for (int i = 0; i < 100; i++)
            {
                double f1 = F(x1);
                if (M.Abs(f1) < 1E-10) return x1;
                if (f1 == f0) break;
                double x2 = x1 - f1 * (x1 - x0) / (f1 - f0);
                x0 = x1; f0 = f1; x1 = x2;
            }
            if (double.IsNaN(x1) || M.Abs(F(x1)) > 1E-6) throw new EInvalidArgument("No rate solves the cash flows");
            return x1;
        }
        public static double SLNDepreciation(double Cost, double Salvage, int Life) => (Cost - Salvage) / Life;
        public static double SYDDepreciation(double Cost, double Salvage, int Life, int Period) =>
            (Cost - Salvage) * (Life - Period + 1) * 2 / (Life * (double)(Life + 1));
        /// <summary>The depreciation in Period at twice the straight-line rate, never below Salvage.</summary>
        public static double DoubleDecliningBalance(double Cost, double Salvage, int Life, int Period)
        {
            double value = Cost, dep = 0;
            for (int p = 1; p <= Period; p++)
            {
                dep = M.Max(0, M.Min(value * 2 / Life, value - Salvage));
                value -= dep;
            }
            return dep;
        }
    }

    /// <summary>The unit StrUtils' routines the parts call.</summary>
    public class StrUtils
    {
        public static bool AnsiStartsStr(string ASubText, string AText) => (AText ?? "").StartsWith(ASubText ?? "", System.StringComparison.Ordinal);
        public static bool AnsiEndsStr(string ASubText, string AText) => (AText ?? "").EndsWith(ASubText ?? "", System.StringComparison.Ordinal);
        public static bool AnsiStartsText(string ASubText, string AText) => (AText ?? "").StartsWith(ASubText ?? "", System.StringComparison.CurrentCultureIgnoreCase);
        public static bool AnsiEndsText(string ASubText, string AText) => (AText ?? "").EndsWith(ASubText ?? "", System.StringComparison.CurrentCultureIgnoreCase);
        public static string ReverseString(string AText) { var a = (AText ?? "").ToCharArray(); System.Array.Reverse(a); return new string(a); }
    }
}
