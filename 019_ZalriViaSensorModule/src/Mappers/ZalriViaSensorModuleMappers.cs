/*
 * Builds one shared mapper from the sensor module profile and exposes AutoCopy extension methods
 * that return copies of sensors and calibration points through it.
 */
using AutoMapper;
using ZalriVia.MachineSensors.AngleSensors;

namespace ZalriVia.SensorModule.Mappers
{
    public static class ZalriViaSensorModuleMappers
    {
        private static readonly IMapper _mapper;

        static ZalriViaSensorModuleMappers()
        {
            // Runs once, on first use of the class, so every AutoCopy call reuses this
            // configuration.
            var configuration = new MapperConfiguration(cfg => cfg.AddProfile<ZalriViaSensorModuleMapperProfile>());
            _mapper = configuration.CreateMapper();
        }

        public static IMapper Mapper => _mapper;

        public static ISensor AutoCopy(this CS21Sensor entity)
            => Mapper.Map<CS21Sensor, ISensor>(entity);

        public static ISensor AutoCopy(this WS17Sensor entity)
            => Mapper.Map<WS17Sensor, ISensor>(entity);

        public static ISensor AutoCopy(this JalredorSensor entity)
            => Mapper.Map<JalredorSensor, ISensor>(entity);

        /// <summary>
        /// Map&lt;ISensor&gt;(object) resolves the map by the source's runtime type, so a concrete
        /// sensor typed as ISensor uses its concrete map.
        /// </summary>
        public static ISensor AutoCopy(this ISensor entity)
            => Mapper.Map<ISensor>(entity);

        public static CalibrationPoint AutoCopy(this CalibrationPoint entity)
            => Mapper.Map<CalibrationPoint>(entity);
    }
}
