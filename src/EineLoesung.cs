namespace Pentomino2D
{
    /// <summary>
    /// Eine Lösung mit 12 oder 13 Steinen, jeder Stein unter seiner Id abgelegt.
    /// </summary>
    public class EineLoesung
    {
        /// <summary>
        /// Public fields. The Figur methods in frmMain change their ButtonW numbers directly. Both
        /// constructors set all thirteen, so Stein13 is never null.
        /// </summary>
        public Stein Stein1, Stein2, Stein3, Stein4, Stein5, Stein6, Stein7, Stein8, Stein9, Stein10, Stein11, Stein12, Stein13;

        // Mit 12 Steinen bleibt Stein13 ein leerer Stein.
        public EineLoesung(Stein stein1, Stein stein2, Stein stein3, Stein stein4, Stein stein5, Stein stein6, Stein stein7, Stein stein8, Stein stein9, Stein stein10, Stein stein11, Stein stein12)
            : this(stein1, stein2, stein3, stein4, stein5, stein6, stein7, stein8, stein9, stein10, stein11, stein12, new Stein())
        {
        }

        public EineLoesung(Stein stein1, Stein stein2, Stein stein3, Stein stein4, Stein stein5, Stein stein6, Stein stein7, Stein stein8, Stein stein9, Stein stein10, Stein stein11, Stein stein12, Stein stein13)
        {
            Stein1 = stein1;
            Stein2 = stein2;
            Stein3 = stein3;
            Stein4 = stein4;
            Stein5 = stein5;
            Stein6 = stein6;
            Stein7 = stein7;
            Stein8 = stein8;
            Stein9 = stein9;
            Stein10 = stein10;
            Stein11 = stein11;
            Stein12 = stein12;
            Stein13 = stein13;
        }

        /// <summary>
        /// Copies every Stein, Stein13 included, so the copy's transformations leave this
        /// solution's Steine untouched.
        /// </summary>
        public EineLoesung copy()
        {
            return new EineLoesung(Stein1.copy(), Stein2.copy(), Stein3.copy(), Stein4.copy(), Stein5.copy(), Stein6.copy(), Stein7.copy(), Stein8.copy(), Stein9.copy(), Stein10.copy(), Stein11.copy(), Stein12.copy(), Stein13.copy());
        }
    }
}
