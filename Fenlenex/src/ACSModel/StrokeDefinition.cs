/*
 * Describes one actuator stroke as a units choice plus a distance measurement. A new definition
 * defaults to ActuatorStrokeUnits.Specific with an empty DistanceMeasurement. A
 * StrokeDefinitionList holds several of them.
 */
using System.Collections.Generic;
using static ACSCommLink.ACSCommAPI;
using Fenlenex.Units;

namespace Fenlenex.ACSModel
{
    /// <summary>
    /// Stroke Definition
    /// </summary>
    public class StrokeDefinition
    {
        public ActuatorStrokeUnits StrokeUnits
        {
            get;
            set;
        }

        /// <summary>
        /// Specific stroke to use for model
        /// </summary>
        public DistanceMeasurement Stroke
        {
            get;
            set;
        }

        public StrokeDefinition()
        {
            StrokeUnits = ActuatorStrokeUnits.Specific;
            // Created here so Stroke is never null on a new definition.
            Stroke = new DistanceMeasurement();
        }
    }//class StrokeDefinition

    public class StrokeDefinitionList : List<StrokeDefinition>
    {
        public StrokeDefinitionList()
            : base()
        {

        }
    }
}
