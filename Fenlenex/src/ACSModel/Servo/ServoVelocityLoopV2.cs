/*
 * Computes the velocity-loop proportional and integral gains (VKP, VKI) for a servo motor and
 * exchanges the loop's tuning parameters with the drive. ReadSettingsFromDrive fills the parameter
 * objects, including the loop frequency VLFREQ. Compute then stores the motor and derives KI and
 * KP through a chain of private properties, which fall back from drive values to per-model motor
 * catalog values to catalog-wide defaults, and writes the results into VKI and VKP.
 * SendSettingsToDrive pushes the parameters back, sending the filter and drag values only when the
 * drive rule set supports them. Both transfer methods raise TuningValuesUpdated when they finish.
 */
using System;
using System.Linq;
using ACSCommLink;
using System.Windows.Forms;
using Fenlenex.Units;
using drive=Fenlenex.ACSModel.DriveActuatorMotorAssembly;

namespace Fenlenex.ACSModel.Servo
{
    public class ServoVelocityLoopV2 : DriveIO
    {
        public decimal Vbm;
        public decimal MaxRPM;
        /// <summary>
        /// Motor that every private gain property reads. Only ComputeKp and ComputeKi set it, so
        /// those properties, Ko and ToString (through im) need one of those calls first.
        /// </summary>
        private MotorServo localMotor_;

        /// <summary>
        /// Ki and Kp cached by Ko when the 10:1 algorithm is supported and JRATIO is exactly 10. Ko
        /// keeps using their ratio at other inertia ratios until they are recomputed.
        /// </summary>
        public decimal savedTunedKI = decimal.Zero;
        public decimal savedTunedKP = decimal.Zero;

        public event TuningValuesUpdatedHandler TuningValuesUpdated;
        public DecimalParameter FPV { get; set; }
        public DecimalParameter FIV { get; set; }
        public FrequencyMeasurement VLFREQ { get; set; }
        public DecimalParameter JRATIO { get; set; }
        public PercentMeasurement VKF { get; set; }
        public DecimalParameter VKP { get; set; }
        public DecimalParameter VKI { get; set; }
        public FrequencyMeasurement BWVFREQ { get; set; }
        public FrequencyMeasurement BWVRES { get; set; }
        public PercentMeasurement LOWDRAGPERCENT { get; set; }

        /// <summary>
        /// The motor's Kt is held in in-lb per amp and is converted to N·m per amp for the SI gain
        /// formulas.
        /// </summary>
        public decimal Kt_in_Nm_per_Apk(MotorServo motor)
        {
            return KtConversion.ConvertFromInLbsPerA(motor.Kt.Value, KtMeasurement.KtUnit.NmPerA);
        }

        /// <summary>
        /// Converts the motor's inertia from lb·in² to kg·m².
        /// </summary>
        public decimal Jm_in_kg_m2(MotorServo motor)
        {
            return InertiaConversion.ConvertFromLbIn2(motor.Inertia.Value, InertiaMeasurement.InertiaUnit.kg_m2);
        }

        /// <summary>
        /// Uses JRATIO as it stands, with no fallback when it is zero, unlike Jtotal_Calc.
        /// </summary>
        public decimal JTotal_in_kg_m2(MotorServo motor)
        {
            return Jm_in_kg_m2(motor) * JRATIO.Value;
        }

        public decimal peakCurrent(MotorServo motor)
        {
            return motor.PeakCurrent.Value;
        }

        //====decimal readback values===================================================
        private decimal InertiaRatio
        {
            get { return JRATIO.Value; }
        }
        private decimal DragPercent { get { return LOWDRAGPERCENT.Value; } }

        //====motor calculation values===================================================
        private decimal Jtotal
        {
            get { return Jm_in_kg_m2(localMotor_) * InertiaRatio; }
        }

        private decimal Kt
        {
            get { return Kt_in_Nm_per_Apk(localMotor_); }
        }

        /// <summary>
        /// Current that divides the proportional gain, so it must be nonzero. When the drive
        /// reports a nonzero continuous current limit, the motor's peak is capped by the drive's
        /// peak limit: a 12 A motor on a drive limited to 9 A gives 9.
        /// </summary>
        private decimal im
        {
            get
            {
                //if we are using a rated motor its continuous current may be reduced from the motor's ratings
                if (drive.Instance.Drive.ContinuousCurrentMax.Value != 0)
                {
                    return Math.Min(peakCurrent(localMotor_), drive.Instance.Drive.PeakCurrentMax.Value);
                }
                return peakCurrent(localMotor_);

            }
        }

        private decimal lm//:.74;
        {
            get { return FenlenexServoMotorCatalog.Instance.TuningDefaultLmDig; }
        }

        private decimal N_max
        {
            get { return localMotor_.MaxRPM.Value; }
        }
        /// <summary>
        /// Motor top speed in rad/s: 3000 rpm gives 2π·3000/60 ≈ 314.16.
        /// </summary>
        private decimal wm
        {
            get { return 2 * Convert.ToDecimal(Math.PI) * N_max / 60; }
        }

        private decimal Wm//:500;
        {
            get { return FenlenexServoMotorCatalog.Instance.TuningDefaultWmDig; }
        }

        private decimal Fsv
        {
            get { return VLFREQ.Value; }
        }

        /// <summary>
        /// Velocity loop sample period. Decimal division throws when VLFREQ is zero, so VLFREQ must
        /// be read (ReadStaticsFromDrive) before KI_Default is evaluated.
        /// </summary>
        private decimal Tsv
        {
            get { return 1 / Fsv; }
        }

        private decimal Fvc
        {
            get { return FPV.Value; }
        }
        private decimal Fvi
        {
            get { return FIV.Value; }
        }
        /// <summary>
        /// Per-model proportional frequency from the motor catalog. It is 0 when the motor model
        /// has no catalog entry, and callers treat 0 as not available.
        /// </summary>
        private decimal Fvc10to1
        {
            get
            {
                if (FenlenexServoMotorCatalog.Instance.ContainsKey(localMotor_.MotorModel.Value))
                {
                    return FenlenexServoMotorCatalog.Instance.Get(localMotor_.MotorModel.Value).Fpv.Value;
                }
                return 0;
            }
        }
        private decimal Wvc10to1
        {
            get { return 2 * Convert.ToDecimal(Math.PI) * Fvc10to1; }
        }

        /// <summary>
        /// Integral counterpart of Fvc10to1, with the same 0 for an unlisted model.
        /// </summary>
        private decimal Fvi10to1
        {
            get
            {
                if (FenlenexServoMotorCatalog.Instance.ContainsKey(localMotor_.MotorModel.Value))
                {
                    return FenlenexServoMotorCatalog.Instance.Get(localMotor_.MotorModel.Value).Fiv.Value;
                }
                return 0;
            }
        }

        private decimal Wvi10to1
        {
            get { return 2 * Convert.ToDecimal(Math.PI) * Fvi10to1; }
        }

        private decimal CatalogInertiaRatio//:5
        {
            get { return FenlenexServoMotorCatalog.Instance.TuningDefaultJRatio; }
        }

        private decimal InertiaRatio_Calc
        {
            get
            {
                if (InertiaRatio == 0)
                    return CatalogInertiaRatio;
                return InertiaRatio;
            }
        }

        /// <summary>
        /// Total inertia used by Kp: motor inertia times JRATIO, or times the catalog default ratio
        /// when JRATIO reads 0.
        /// </summary>
        private decimal Jtotal_Calc//:=[Jm]*5,
        {
            get
            {
                if (InertiaRatio == 0)
                    return Jm_in_kg_m2(localMotor_) * CatalogInertiaRatio;
                return Jm_in_kg_m2(localMotor_) * InertiaRatio;
            }
        }
        private decimal TotalFVCScalar//:50,//from ctl file
        {
            get { return FenlenexServoMotorCatalog.Instance.TuningDefaultFvcScalar; }
        }

        private decimal TotalVKP_DragScalar//:80,//from ctl file
        {
            get { return FenlenexServoMotorCatalog.Instance.TuningDefaultVKP_DragScalar; }
        }

        private decimal TotalVKI_DragScalar//:60,//from ctl file
        {
            get { return FenlenexServoMotorCatalog.Instance.TuningDefaultVKI_DragScalar; }
        }



        /// <summary>
        /// The motor model's catalog frequency if there is one, else the catalog-wide default
        /// TuningDefaultFpv.
        /// </summary>
        private decimal Fvc_Default
        {
            get
            {
                if (Fvc10to1 == 0)
                    return FenlenexServoMotorCatalog.Instance.TuningDefaultFpv;
                return Fvc10to1;
            }
        }

        /// <summary>
        /// Fallback order: the drive's FPV, then the motor's catalog value, then the catalog-wide
        /// default. The last case goes through Fvc_Default, which returns TuningDefaultFpv there
        /// because Fvc10to1 is 0.
        /// </summary>
        private decimal Fvc_Calc
        {
            get
            {
                if (Fvc == 0)
                {
                    if (Fvc10to1 == 0)
                    {
                        return Fvc_Default;
                    }
                    return Fvc10to1;
                }
                return Fvc;
            }
        }
        private decimal Wvc_Calc
        {
            get
            {
                return 2 * Convert.ToDecimal(Math.PI) * Fvc_Calc;
            }
        }

        /// <summary>
        /// Reference proportional gain ω·J/Kt with ω = 2π·Fvc_Default, built from catalog values
        /// and the default inertia ratio rather than the current FPV and JRATIO.
        /// </summary>
        private decimal Kp_Default
        {
            get { return 1.0m * 2 * Convert.ToDecimal(Math.PI) * Fvc_Default * Jm_in_kg_m2(localMotor_) * CatalogInertiaRatio / Kt; }

        }

        /// <summary>
        /// Applies the same lm·wm/(im·Wm) scaling that KP_Calc applies to Kp. Division by im or Wm
        /// throws if either is zero.
        /// </summary>
        private decimal KP_Default//:5*[lm]*wm/[im]/Wm,///,//P Gain.This may be modified by d %AndKp
        {
            get { return Kp_Default * lm * wm / im / Wm; }
        }

        /// <summary>
        /// Derived integral frequency, used only when neither FIV nor the motor's catalog entry
        /// supplies one.
        /// </summary>
        private decimal Fvi_Default//:KP*TotalFVCSalar,//10;//I Gain, Dependent on Motor Catalog
        {
            get { return KP_Default * TotalFVCScalar; }
        }

        /// <summary>
        /// Fallback order: the drive's FIV, then the motor's catalog value, then Fvi_Default.
        /// </summary>
        private decimal Fvi_Calc
        {
            get
            {
                if (Fvi == 0)
                {
                    if (Fvi10to1 == 0)
                    {
                        return Fvi_Default;
                    }
                    return Fvi10to1;
                }
                return Fvi;
            }
        }
        private decimal Wvi_Calc
        {
            get
            {
                return 2 * Convert.ToDecimal(Math.PI) * Fvi_Calc;
            }
        }

        /// <summary>
        /// Proportional gain ω·J/Kt from the active frequency and the total inertia. For example, a
        /// Fvc_Calc of 50 Hz gives ω ≈ 314.16 rad/s.
        /// </summary>
        private decimal Kp
        {
            get { return 1.0m * Wvc_Calc * Jtotal_Calc / Kt; }
        }

        private decimal Ki//:=Wvi;
        {
            get { return Wvi_Calc; }
        }

        /// <summary>
        /// Integral gain per loop sample: ω_i times the sample period. A 10 Hz integral frequency
        /// at a 1000 Hz loop gives 2π·10/1000 ≈ 0.0628.
        /// </summary>
        private decimal KI_Default//:Wvi*Tsv;
        {
            get { return Wvi_Calc * Tsv; }
        }

        /// <summary>
        /// Ratio of integral to proportional gain, which KI_Calc multiplies onto KP_Calc. With the
        /// 10:1 algorithm supported, a JRATIO of exactly 10 refreshes the cached pair, and any
        /// nonzero cached KP then makes the cached ratio apply at every JRATIO. Otherwise the ratio
        /// of the default gains is used, or 0 when KP_Default is 0. At JRATIO 10 the cached KP
        /// equals KP_Calc, so KI_Calc reduces to KI_Default.
        /// </summary>
        public decimal Ko
        {
            get
            {

                if (DriveRuleSet.Instance.ServoDefaultTuning10to1AlgorithmUpdateSupport == DriveRuleSet.Support.Supported)
                {
                    if (JRATIO.Value.Equals(10m))
                    {
                        savedTunedKI = KI_Default;
                        savedTunedKP = Kp * lm * wm / im / Wm;
                    }
                    if (savedTunedKP != 0)
                        return savedTunedKI / savedTunedKP;
                }
                if (KP_Default != 0)
                    return KI_Default / KP_Default;
                return 0;
            }
        }

        private decimal KP_Calc//:=[Kp]*[lm]*wm/[im]/Wm,///,//P Gain.This may be modified by d %AndKp
        {
            get { return Kp * lm * wm / im / Wm; }
        }

        private decimal KI_Calc//:=[KP]*[Ko],
        {
            get { return KP_Calc * Ko; }
        }

        /// <summary>
        /// Reduces KP_Calc by TotalVKP_DragScalar·DragPercent/100 of itself. For example, KP_Calc
        /// 10, scalar 0.5 and DragPercent 40 give 10 − 10·0.5·40/100 = 8. With DragPercent 0,
        /// KP_Calc is unchanged.
        /// </summary>
        private decimal KP//:=[KP_Calc]-[KP_Calc]*[TotalVKP_DragScalar]*[DragPercent]/100,///!
        {
            get { return KP_Calc - KP_Calc * TotalVKP_DragScalar * DragPercent / 100; }
        }

        /// <summary>
        /// Same drag reduction as KP, applied to KI_Calc with its own scalar.
        /// </summary>
        private decimal KI//:=[KI_Calc]-[KI_Calc]*[TotalVKI_DragScalar]*[DragPercent]/100;//KI_Min
        {
            get { return KI_Calc - KI_Calc * TotalVKI_DragScalar * DragPercent / 100; }
        }


        /// <summary>
        /// JRATIO starts at the catalog default, so the inertia math has a ratio before any drive
        /// read. LOWDRAGPERCENT starts at 100, so the full drag reduction applies to KP and KI
        /// until a drive value replaces it.
        /// </summary>
        public ServoVelocityLoopV2()
        {
            JRATIO = new DecimalParameter();
            JRATIO.Value = FenlenexServoMotorCatalog.Instance.TuningDefaultJRatio;

            VKF = new PercentMeasurement();
            FPV = new DecimalParameter();
            FIV = new DecimalParameter();
            VLFREQ = new FrequencyMeasurement();
            VKP = new DecimalParameter();
            VKI = new DecimalParameter();

            BWVFREQ = new FrequencyMeasurement() { Min = 1, Max = 1200, Value = 100 };//exact resolution later in IO
            BWVRES = new FrequencyMeasurement() { Min = 1, Max = 1200, Value = 1 };//should be a % but is stored as freq with 0.7 scale factor
            LOWDRAGPERCENT = new PercentMeasurement() { Min = 0, Max = 100, Value = 100 };
        }

        /// <summary>
        /// The ContinuousCurrent entry prints im, which reads localMotor_, so a Compute call must
        /// come first.
        /// </summary>
        public override string ToString()
        {
            return string.Format("FPV:{0:0.000},FIV:{1:0.0000}\n" +
                "VLFREQ:{2:0.0000},JRATIO:{3:0.0}\n" +
                "VKP:{4:0.0000},VKI:{5:0.0000}\n" +
                "ContinuousCurrent:{6:0.0000}, Feed Forward:{7:0.0}\n" +
                "BWVelFilterFreq:{8:0},BWVelFilterRes:{9:0}\n" +
                "LWDRGPCT:{10:0}",
                    FPV.Value, FIV.Value,
                    VLFREQ.Value, JRATIO.Value,
                    VKP.Value, VKI.Value,
                    im, VKF.Value,
                    BWVFREQ.Value, BWVRES.Value,
                    LOWDRAGPERCENT.Value);
        }

        /// <summary>
        /// Stores the motor for the private properties, then writes the drag-adjusted KP into VKP.
        /// Nothing is sent to the drive here.
        /// </summary>
        public void ComputeKp(MotorServo motor)
        {
            localMotor_ = motor;
            VKP.Value = KP;
        }

        public void ComputeKi(MotorServo motor)
        {

            localMotor_ = motor;
            VKI.Value = KI;
        }

        /// <summary>
        /// KI and KP are each derived from the same parameter values, and neither reads the other's
        /// stored VKI or VKP.
        /// </summary>
        public void Compute(MotorServo motor)
        {
            ComputeKi(motor);
            ComputeKp(motor);
        }

        /// <summary>
        /// Checks only the two computed gains; the other parameters are not consulted.
        /// </summary>
        public bool isModified()
        {
            return VKP.IsModified || VKI.IsModified;
        }

        /// <summary>
        /// Writes the tuning parameters in a fixed order. The Butterworth filter pair and the drag
        /// percent (sent as DPERC) go only to drives whose rule set supports them, and subscribers
        /// are notified after all writes.
        /// </summary>
        public void SendSettingsToDrive()
        {

            SendDriveValue(ACSCommAPI.Instance.JRATIO, JRATIO);
            SendDriveValue(ACSCommAPI.Instance.VKF, VKF);
            SendDriveValue(ACSCommAPI.Instance.FPV, FPV);
            SendDriveValue(ACSCommAPI.Instance.FIV, FIV);
            SendDriveValue(ACSCommAPI.Instance.VKP, VKP);
            SendDriveValue(ACSCommAPI.Instance.VKI, VKI);


            if (DriveRuleSet.Instance.ButterworthFilterVelocityOutSupport == DriveRuleSet.Support.Supported)
            {
                SendDriveValue(ACSCommAPI.Instance.BWVFREQ, BWVFREQ);
                SendDriveValue(ACSCommAPI.Instance.BWVRES, BWVRES);
            }

            if (DriveRuleSet.Instance.LowDragTuningSupport == DriveRuleSet.Support.Supported)
            {
                SendDriveValue(ACSCommAPI.Instance.DPERC, LOWDRAGPERCENT);
            }

            if (TuningValuesUpdated != null)
            {
                TuningValuesUpdated();
            }
        }

        /// <summary>
        /// Reads VLFREQ first, then the same parameters that SendSettingsToDrive writes, with the
        /// same rule-set gating. A JRATIO of 0 from the drive is replaced by the catalog default,
        /// so JRATIO-based inertia values stay nonzero.
        /// </summary>
        public void ReadSettingsFromDrive()
        {

            ReadStaticsFromDrive();

            ReadDriveValue(JRATIO, ACSCommAPI.Instance.JRATIO);
            if (JRATIO.Value == 0)
            {
                JRATIO.Value = FenlenexServoMotorCatalog.Instance.TuningDefaultJRatio;
            }
            
            ReadDriveValue(VKF, ACSCommAPI.Instance.VKF);
            ReadDriveValue(FPV, ACSCommAPI.Instance.FPV);
            ReadDriveValue(FIV, ACSCommAPI.Instance.FIV);
            ReadDriveValue(VKP, ACSCommAPI.Instance.VKP);
            ReadDriveValue(VKI, ACSCommAPI.Instance.VKI);

            if (DriveRuleSet.Instance.ButterworthFilterVelocityOutSupport == DriveRuleSet.Support.Supported)
            {
                ReadDriveValue(BWVFREQ, ACSCommAPI.Instance.BWVFREQ);
                ReadDriveValue(BWVRES, ACSCommAPI.Instance.BWVRES);
            }

            if (DriveRuleSet.Instance.LowDragTuningSupport == DriveRuleSet.Support.Supported)
            {
                ReadDriveValue(LOWDRAGPERCENT, ACSCommAPI.Instance.DPERC);
            }

            if (TuningValuesUpdated != null)
            {
                TuningValuesUpdated();
            }
        }

        /// <summary>
        /// Reads only the loop frequency that Tsv divides by, so it can be refreshed without
        /// touching the tuning values.
        /// </summary>
        public void ReadStaticsFromDrive()
        {
            ReadDriveValue(VLFREQ, ACSCommAPI.Instance.VLFREQ);
        }

        public delegate void TuningValuesUpdatedHandler();

    }
}
