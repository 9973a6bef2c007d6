/*
 * Builds the list of smart-error fields for an XPR error ID. A static entry point forwards to one
 * shared factory instance, which looks up that ID's generators and runs each one on one of two
 * smart-data values.
 */
using System.Collections.Generic;

namespace Managed.IoT.StateReps.Xpr.Error.SmartErrors
{
    public partial class XprSmartErrorFieldFactory
    {
        protected static XprSmartErrorFieldFactory _factory = new XprSmartErrorFieldFactory();

        /// <summary>
        /// Both smart-data values default to 0 when the caller has none.
        /// </summary>
        public static List<IXprSmartErrorField> MakeErrorFields
            (
                Cs.XprErrorEnum id,
                int smartData1 = 0,
                int smartData2 = 0
            ) =>
                _factory._generateFields(id, smartData1, smartData2);

        /// <summary>
        /// Each generator turns one raw smart-data integer into a single field.
        /// </summary>
        protected delegate IXprSmartErrorField SmartErrorFieldGenerator(int smartData);

        private List<IXprSmartErrorField> _generateFields
            (
                Cs.XprErrorEnum id,
                int smartData1,
                int smartData2
            )
        {
            var generators = _xprSmartErrorGeneratorDictionary[id];
            var returnedFields = new List<IXprSmartErrorField>();

            // A null entry for the ID produces an empty list, not null.
            if (generators == null)
            {
                return returnedFields;
            }

            foreach (var generator in generators)
            {
                // Item2 chooses the input: 1 uses smartData1, 2 uses smartData2, and any other
                // value skips that generator, so the list can be shorter than the generator count.
                // Generators tagged 1, 2, 1 with data 5 and 7 are called with 5, 7 and 5.
                if (generator.Item2 == 1)
                {
                    returnedFields.Add(
                        generator.Item1.Invoke(smartData1)
                    );
                }
                else if (generator.Item2 == 2)
                {
                    returnedFields.Add(
                        generator.Item1.Invoke(smartData2)
                    );
                }
            }

            return returnedFields;
        }
    }
}
