#region Using Directives
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Syrevik.Utils;
using Syrevik.Model;


#endregion
namespace Syrevik.Core
{
    /// <summary>
    /// Klasse liefert bereits selektiertes Temperatruarray nach SyrevikT und Messzeit.
    /// </summary>
    public static class Calculations
    {
        /// <summary>
        /// Methode interpretiert und filtert die Array-Temperaturen anhand des zuletzt übergebenen SyrevikT-Typs sowie
        /// ihrer Messzeit
        /// </summary>
        public static Temperatur[] SelectTempsInRange(double[] Temps, DateTime[] dtTimes)
        {
            int mLastZyklNr = Reg.GetValue(Reg.RegLastZyklusId, 1);
            DateTime lastStart = new DateTime(Reg.GetValue(Reg.RegLastZyklusStartDay, 0L)).Date;
            // With no stored start day, the date of the first reading becomes the start and is
            // saved for later calls.
            if (lastStart.Ticks == 0)
            {
                mLastZyklNr++;
                lastStart = dtTimes[0].Date;
                Reg.SetValue(Reg.RegLastZyklusStartDay, lastStart.Ticks);
            }
            // The stored start day is shifted by 12 hours so that day distances below count from
            // midday rather than midnight.
            lastStart = lastStart.AddHours(12);

            Collection<Temperatur> colTemps = new Collection<Temperatur>();
            int rawCount = 0;
            Temperatur[] tTemps;
            // Runs backwards over the input, so the result starts with the last reading and
            // rawCount increases towards older readings.
            for (int i = Temps.Length -1; i >-1; i--)
            {
                // wir haben recht häufig erfassungen von Temperaturen > 55° - selbst nach ablegen, abschütteln etc.
                if (Temps[i] >= Globals.dTmin && Temps[i] <= 42)
                {
                    // TimeSpan.Days truncates toward zero, so a reading 1.5 days after the shifted
                    // start gives 1, and one half a day before it gives 0.
                    int cycleDist = (dtTimes[i] - lastStart).Days;
                    colTemps.Add(new Temperatur((float)Temps[i], dtTimes[i], rawCount++, cycleDist));
                }
            }
            tTemps = new Temperatur[colTemps.Count];
            colTemps.CopyTo(tTemps, 0);
            return tTemps;
        }

        /// <summary>
        /// Methode soll für ein gegebenes Temperaturentableau Einschätzung mit hoher statistischer Sicherheit liefern
        /// und nicht Einspeicherung der Temp.
        /// </summary>
        /// <remarks>
        /// pro Tag der Einspeicherungskurve(o) sicher bereits in der Mitte des Tempstabelles anfangen einzuspeichern,
        /// außerhalb des Messfensters ist die Messsicherheit in der Regel zu gering
        ///
        /// Messzeit nach Globalparameter aber aktuell nur alle 30min Temperaturen bekannt,
        /// vorgehen: 1) hole alle würdigen SyrevikTemperaturwerte der Okava-Kurve ran,
        /// 2) überarbeite sie als Tageskurve
        ///
        /// nehme beliebige 2 Tage, davon manipulieren wir immer den ersten,
        ///das Rekursionsziel erreicht, wenn die Temperaturen (Tageskurve) i.O. sind
        /// </remarks>
        public static Temperatur[] GetSyrevikTemps(Temperatur[] tTemps)
        {
            // The input is expected newest first, so index 0 holds the latest time and the last
            // index holds the earliest.
            int mTempAnz = tTemps.Length - 1;
            DateTime lastTime = tTemps[0].Zeit;
            DateTime firstTime = tTemps[mTempAnz].Zeit;
            TimeSpan dTT = lastTime - firstTime;
            int tageAnz = dTT.Days + 1;
            // Each day gets two slots, the even one for the day's minimum and the odd one for the
            // reading at the measuring time; e.g. 3 days give 8 slots.
            Temperatur[] interpret = new Temperatur[2 * tageAnz + 2];
            Temperatur[] tTempsZ = new Temperatur[0];
            int currCount = 0;
            // iTage starts at -2 so that the first new day moves it to slot 0.
            int lastCount = -2;
            int iTage = -2;
            DateTime windowEnd = Globals.DateNull;
            DateTime windowStart = Globals.DateNull;
            int size = 0;
            float fTlast = 42f;
            // Half the minute gap between the two oldest readings plus one; a 30-minute gap gives
            // 16. With a single reading the value is 8.
            int messzeitLaenge = (mTempAnz <= 0) ? 8 : (int)((tTemps[mTempAnz - 1].Zeit - tTemps[mTempAnz].Zeit).TotalMinutes / 2) + 1;
            // arbeitet die Temps rückwärts-

            try // zunächst die Objektstruktur: Min und Messwert pro (Meßfenster-) Tag-
            {
                int rawStart = tTemps[mTempAnz].TempRawCount;
                foreach (Temperatur temp in tTemps)
                {
                    currCount = (temp.TempRawCount - rawStart);
                    // if wir sind die ersten eines Tages
                    if (currCount != lastCount)
                    {   // und wenn es nocht nicht der erste Tag ist
                        // When a new day starts, the previous day's minimum slot is given the
                        // count of readings and the start index of that day.
                        if ((iTage >= 0) && !object.ReferenceEquals(interpret[iTage], null))
                        {   // dann übergebe dem vorher geschriebenen Eintag die Anzahl Messwerte des letzten Tages
                            interpret[iTage].TempRawCount = size;
                            interpret[iTage].idxTempsRawStart = temp.idxTempsRawStart - size;
                        }
                        size = 0;
                        iTage = iTage + 2;
                        // 50 lies above every accepted reading, so the first reading in the window
                        // always becomes the minimum.
                        fTlast = 50f; // als letzten Höchstwert für den neuen Tag höchste erreichbare Temp setzen
                        lastCount = currCount;
                        // setze fenster für den (nächsten) Tag
                        windowEnd = new DateTime(Globals.ZStop.AddHours(12).TimeOfDay.Ticks + temp.Zeit.Date.Ticks);
                        windowStart = windowEnd.Add(Globals.ZWindow);
                    }
                    // nur Werte im gültigen Messwertbereich kommen hier in Betracht
                    if (currCount >= 0)
                    {
                        // hole Minima im zulässigen Messzeitfenster
                        if ((temp.T < fTlast) && temp.Zeit.AddHours(12) >= windowStart && temp.Zeit.AddHours(12) <= windowEnd)
                        {
                            if (object.ReferenceEquals(interpret[iTage], null))
                            {
                                interpret[iTage] = new Temperatur(fTlast = temp.T, temp.Zeit, temp.idxTempsRawStart, 0);
                                interpret[iTage].statusT = 0; // wir integrieren anhand Zyklus und Typ vorher nicht und eliminieren auch keine doppelte Messzeit, nur drin sind sie hier nicht
                            }
                            else
                            {
                                interpret[iTage].T = fTlast = temp.T;
                                interpret[iTage].Zeit = temp.Zeit;
                            }
                        }
                        // Only the first reading close enough to the measuring time fills the odd
                        // slot; later ones leave it as it is.
                        if ((iTage >= 0) && (interpret[iTage + 1] == null))
                        {   // hole die Messzeit.
                            if ((int)Math.Abs((temp.Zeit.TimeOfDay - Globals.Messzeit.TimeOfDay).TotalMinutes) < messzeitLaenge)
                                interpret[iTage + 1] = new Temperatur(temp.T, temp.Zeit, 0, TempTyp.Messzeit);
                        }
                        size++; // die Anzahl der Temperaturmesswerte dieses Tages --- diese Möglichkeit verbietet sich bei Kurven die vor oder im Messfenster neu aufbauen, es sei denn wir hätten den Zyklusbeginn einzuspeinchern für die Ziele Suchbereiche usw., aber iaS werten wir bereits laufende Zyklen aus
                    }

                } // foreach tTemps
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.LEVEL_ERROR, "Fehler bei Interpretation: " + iTage.ToString(), ex);
            }

            try
            {
                // The last day is never closed by a following day, so its count is stored here.
                if ((iTage >= 0) && !object.ReferenceEquals(interpret[iTage], null))
                {   // dann übergebe dem vorher geschriebenen Eintag die Anzahl Messwerte des letzten Tages, da er nicht mehr ausgewertet wird
                    interpret[iTage].TempRawCount = size;
                    interpret[iTage].idxTempsRawStart = tTemps[tTemps.Length - 1].idxTempsRawStart - size + 1;
                }
                int wCount = 0; // von oben kommen eher "alte daten" näher der Müllhalde der Zeit, also invertiere
                foreach (Temperatur temp in interpret) { if (!object.ReferenceEquals(temp, null)) wCount++; }
                tTempsZ = new Temperatur[wCount];
                // Filling from the end reverses the order of the non-null entries before the time
                // sort below.
                foreach (Temperatur temp in interpret) { if (!object.ReferenceEquals(temp, null)) tTempsZ[--wCount] = temp; }
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.LEVEL_ERROR, "Fehler bei Interpretation-Umspeicherung", ex);
            }

            // sortiere die Tempraturen
            bool bSortOk = true;
            // A repeated bubble pass runs until no neighbours are out of time order; it is
            // quadratic, which is acceptable for a few entries per day.
            if (tTempsZ.Length > 1)
            {
                do
                {
                    bSortOk = true;
                    for (int iCnt = 1; iCnt < tTempsZ.Length; iCnt++)
                    {
                        if (tTempsZ[iCnt - 1].Zeit > tTempsZ[iCnt].Zeit)
                        {
                            bSortOk = false;
                            Temperatur TempHelper = tTempsZ[iCnt - 1];
                            tTempsZ[iCnt - 1] = tTempsZ[iCnt];
                            tTempsZ[iCnt] = TempHelper;
                        }
                    }
                }
                while (!bSortOk);
            }

            return tTempsZ;
        } // return static array

        /// <summary>
        /// Gleitende Mittelwerte dreier Temperaturen
        /// </summary>
        /// <param name="Temps">Array der Temperaturwerte</param>
        /// <returns>Endergebnis Array</returns>
        public static double[] FloatingMeans(double[] Temps)
        {
            // die ersten und letzten 1 bekommen den Einheitswert, deswegen beginnen wir bei 1
            double[] wMeans = (double[])Temps.Clone();
            for (int i = 1; i < Temps.Length - 1; i++)
            {
                // The first and last values are left unchanged.
                wMeans[i] = (Temps[i] + Temps[i - 1] + Temps[i + 1]) / 3;
            }
            return wMeans;
        }

    } // static class
} // namespace
