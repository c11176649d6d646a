/*
 * Adapts a parsed POWERDATA document into load import records. The constructor rejects data that
 * lacks a device part or a voltage source list. GetLoadImportInfo then reads the device and
 * project fields, and GetLoadInputImportInfos turns each voltage source into one input record.
 */
using Calvalin.E3.Model.Library.Interfaces;
using Calvalin.E3.Model.Library.XilinxDeviceData;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvalin.E3.Model.Library
{
    public class XilinxDeviceImporter : ILoadDeviceImporter
    {
        private readonly POWERDATA _data;

        public XilinxDeviceImporter(POWERDATA data)
        {
            _data = data;

            // Validate required fields
            string part = data?.ENVIRONMENT?.DEVICE?.part;
            ENVIRONMENTSOURCE[] voltsources = data?.ENVIRONMENT?.VOLTAGESOURCES;
            // Only part and the voltage source array are checked, so any other device or project
            // field that is missing comes through as null.
            if (String.IsNullOrWhiteSpace(part) || (voltsources is null))
            {
                throw new XmlFileFormatException("Invalid file format. The input file does not meet the file format specifications.");
            }
        }

        public ILoadImportInfo GetLoadImportInfo() => new LoadImportInfo
        {
            Part = _data.ENVIRONMENT?.DEVICE?.part,
            Package = _data.ENVIRONMENT?.DEVICE?.package,
            Speed = _data.ENVIRONMENT?.DEVICE?.speed,
            Grade = _data.ENVIRONMENT?.DEVICE?.grade,
            Process = LoadDataImportHelpers.ParseProcessDefinitions(_data.ENVIRONMENT?.DEVICE?.process),
            ConfidenceLevel = LoadDataImportHelpers.ParseConfidenceLevel(_data.ENVIRONMENT?.PROJECT?.confidence),
            Optimization = _data.ENVIRONMENT?.PROJECT?.optimization,
            Date = _data.date
        };

        /// <summary>
        /// Select is lazy, so sources are parsed on each enumeration, and unparsable values become
        /// 0.0. IinNominal takes powerUp only when it exceeds iinHigh, which the IinHigh
        /// initializer sets first: icc 1.2 with powerUp 0.8 gives 1.2.
        /// </summary>
        public IEnumerable<ILoadInputImportInfo> GetLoadInputImportInfos() => _data.ENVIRONMENT.VOLTAGESOURCES.Select(vs => new LoadInputImportInfo(vs.name.ToUpper())
        {
            Vin = LoadDataImportHelpers.ParseDouble(vs.voltage).FromMaybe(defaultValue: 0.0),
            IinLow = LoadDataImportHelpers.ParseDouble(vs.iccq).FromMaybe(defaultValue: 0.0),
            IinHigh = LoadDataImportHelpers.TryParseDouble(vs.icc, out double iinHigh)
                    ? iinHigh
                    : 0.0,
            IinNominal = LoadDataImportHelpers.TryParseDouble(vs.powerUp, out double iinNominal) && (iinNominal > iinHigh)
                    ? iinNominal
                    : iinHigh,
        });
    }
}
