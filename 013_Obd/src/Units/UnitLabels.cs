using App.StringDecoding;
using UnitNames = WelmeBex.Resources.Units.Strings;

namespace Units
{
    /// <summary>
    /// Static holder for a label string that is decoded once, on first use of the class.
    /// </summary>
    public static class UnitLabels
    {
        #region Members

        /// <summary>Text decoded when the class is first used.</summary>
        private static string labelText;

        #endregion

        static UnitLabels()
        {
            labelText = (string)StringDecoder.akvm();
        }

        // Each label is the unit's text in the unit resources, or else the unit's own name.
        internal static string jry() => UnitNames.KilometersPerHourShort;
        internal static string jrz() => UnitNames.MilesPerHourShort;
        internal static string jsa() => (string)StringDecoder.alae();
        internal static string jsb() => UnitNames.KilometersShort;
        internal static string jsc() => UnitNames.Miles;
        internal static string jsd() => (string)StringDecoder.akyq();
        internal static string jse() => (string)StringDecoder.alav();
        internal static string jsf() => UnitNames.MillimeterShort;
        internal static string jsg() => UnitNames.MicrometersShort;
        internal static string jsh() => (string)StringDecoder.akyx();
        internal static string jsi() => (string)StringDecoder.akyy();
        internal static string jsj() => (string)StringDecoder.akyn();
        internal static string jsk() => UnitNames.CelsiusShort;
        internal static string jsl() => UnitNames.FahrenheitShort;
        internal static string jsm() => (string)StringDecoder.akym();
        internal static string jsn() => UnitNames.RPM;
        internal static string jso() => UnitNames.VoltsShort;
        internal static string jsp() => (string)StringDecoder.akyl();
        internal static string jsq() => (string)StringDecoder.albx();
        internal static string jsr() => UnitNames.MicroAmpsShort;
        internal static string jss() => UnitNames.MilliAmpsShort;
        internal static string jst() => UnitNames.AmpsShort;
        internal static string jsu() => (string)StringDecoder.akzf();
        internal static string jsv() => UnitNames.KiloPascalShort;
        internal static string jsw() => (string)StringDecoder.akyi();
        internal static string jsx() => UnitNames.PSI;
        internal static string jsy() => (string)StringDecoder.akyh();
        internal static string jsz() => UnitNames.PascalShort;
        internal static string jta() => UnitNames.InchesH2OShort;
        internal static string jtb() => (string)StringDecoder.akyg();
        internal static string jtc() => (string)StringDecoder.alba();
        internal static string jtd() => (string)StringDecoder.albu();
        internal static string jte() => UnitNames.LitersShort;
        internal static string jtf() => UnitNames.GallonsShort;
        internal static string jtg() => (string)StringDecoder.akyd();
        internal static string jth() => (string)StringDecoder.akzm();
        internal static string jti() => UnitNames.SecondsShort;
        internal static string jtj() => UnitNames.MinutesShort;
        internal static string jtk() => (string)StringDecoder.aiwq();
        internal static string jtl() => (string)StringDecoder.akyb();
        internal static string jtm() => (string)StringDecoder.akya();
        internal static string jtn() => (string)StringDecoder.akxz();
        internal static string jto() => (string)StringDecoder.akxy();
        internal static string jtp() => UnitNames.Microseconds;
        internal static string jtq() => UnitNames.KilometersPerLiterShort;
        internal static string jtr() => UnitNames.MPG;
        internal static string jts() => (string)StringDecoder.akzq();
        internal static string jtt() => (string)StringDecoder.akzr();
        internal static string jtu() => UnitNames.LitersPer100KilometersShort;
        internal static string jtv() => UnitNames.LitersPerHourShort;
        internal static string jtw() => UnitNames.GallonsPerHourShort;
        internal static string jtx() => (string)StringDecoder.akzv();
        internal static string jty() => UnitNames.DegreesShort;
        internal static string jtz() => (string)StringDecoder.alaa();
        internal static string jua() => UnitNames.GramsPerSecondShort;
        internal static string jub() => UnitNames.PoundsPerMinuteShort;
        internal static string juc() => UnitNames.Ohm;
        internal static string jud() => UnitNames.KiloOhm;
        internal static string jue() => (string)StringDecoder.alad();
        internal static string juf() => (string)StringDecoder.akxp();
        internal static string jug() => (string)StringDecoder.akxo();
        internal static string juh() => UnitNames.HertzShort;
        internal static string jui() => (string)StringDecoder.akxm();
        internal static string juj() => UnitNames.MegaHertzShort;
        internal static string juk() => (string)StringDecoder.akxk();
        internal static string jul() => UnitNames.PoundsShort;
        internal static string jum() => UnitNames.GramsShort;
        internal static string jun() => UnitNames.Kilowatts;
        internal static string juo() => UnitNames.Horsepower;
        internal static string jup() => UnitNames.Kilowatts;
        internal static string juq() => UnitNames.MetricHorsepower;
        internal static string jur() => UnitNames.NewtonMeters;
        internal static string jus() => UnitNames.FootPounds;
        internal static string jut() => UnitNames.KilogramMeters;
        internal static string juu() => (string)StringDecoder.alap();
        internal static string juv() => (string)StringDecoder.alas();
        internal static string juw() => (string)StringDecoder.alat();
        internal static string jux() => UnitNames.NewtonsShort;
        internal static string juy() => (string)StringDecoder.akxg();
        internal static string juz() => UnitNames.PartsPerMillionShort;
        internal static string jva() => (string)StringDecoder.alax();
        internal static string jvb() => (string)StringDecoder.alay();
        internal static string jvc() => (string)StringDecoder.alaz();
        internal static string jvd() => (string)StringDecoder.akxb();
        internal static string jve() => (string)StringDecoder.akxa();
        internal static string jvf() => (string)StringDecoder.albb();
        internal static string jvg() => (string)StringDecoder.albc();
        internal static string jvh() => (string)StringDecoder.albd();
        internal static string jvi() => (string)StringDecoder.akww();
        internal static string jvj() => (string)StringDecoder.akwv();
        internal static string jvk() => (string)StringDecoder.albg();
        internal static string jvl() => (string)StringDecoder.akwt();
        internal static string jvm() => (string)StringDecoder.albh();
        internal static string jvn() => (string)StringDecoder.albi();
        internal static string jvo() => (string)StringDecoder.albj();
        internal static string jvp() => (string)StringDecoder.albk();
        internal static string jvq() => (string)StringDecoder.albl();
        internal static string jvr() => (string)StringDecoder.albm();
        internal static string jvs() => (string)StringDecoder.albn();
        internal static string jvt() => (string)StringDecoder.albo();
        internal static string jvu() => (string)StringDecoder.albp();
        internal static string jvv() => (string)StringDecoder.albq();
        internal static string jvw() => UnitNames.MilligramsPerStroke;
        internal static string jvx() => (string)StringDecoder.albs();
        internal static string jvy() => (string)StringDecoder.albt();
        internal static string jvz() => (string)StringDecoder.albv();
        internal static string jwa() => (string)StringDecoder.albw();
        internal static string jwb() => (string)StringDecoder.akwd();
        internal static string jwc() => (string)StringDecoder.alby();
        internal static string jwd() => (string)StringDecoder.albz();
        internal static string jwe() => (string)StringDecoder.alca();
        internal static string jwf() => (string)StringDecoder.alcb();
        internal static string jwg() => (string)StringDecoder.alcc();
        internal static string jwh() => (string)StringDecoder.alcd();
        internal static string jwi() => (string)StringDecoder.alce();
        internal static string jwj() => (string)StringDecoder.alcf();
        internal static string jwk() => (string)StringDecoder.alcg();
        internal static string jwl() => (string)StringDecoder.alch();
        internal static string jwm() => (string)StringDecoder.alci();
        internal static string jwn() => (string)StringDecoder.alcj();
        internal static string jwo() => (string)StringDecoder.alck();
        internal static string jwp() => (string)StringDecoder.alcl();
        internal static string jwq() => (string)StringDecoder.alcm();
        internal static string jwr() => (string)StringDecoder.alcn();
        internal static string jws() => (string)StringDecoder.alco();
        internal static string jwv() => (string)StringDecoder.alcp();
    }
}
