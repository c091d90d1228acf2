/*
 * Builds one AutoMapper mapper from the sensor service profile in the static constructor. It
 * exposes that mapper along with two SensorEntity extension methods that rely on the profile's
 * self-map.
 */
using AutoMapper;
using ZalriVia.SensorService.Models;

namespace ZalriVia.SensorService.Mappers {
    public static class ZalriViaSensorServiceMappers {
        private static readonly IMapper mapper;

        static ZalriViaSensorServiceMappers() {
            var config = new MapperConfiguration(cfg => {
                cfg.AddProfile(new ZalriViaSensorServiceMapperProfile());
            });
            mapper = config.CreateMapper();
        }

        public static IMapper Mapper {
            get { return mapper; }
        }

        /// <summary>
        /// Returns a new SensorEntity whose members are copied from entity through the self-map.
        /// </summary>
        public static SensorEntity AutoDeepCopy(this SensorEntity entity) {
            return Mapper.Map<SensorEntity>(entity);
        }

        /// <summary>
        /// Copies sourceModel's members onto the existing destinationEntity instead of creating a
        /// new instance.
        /// </summary>
        public static void UpdateEntity(this SensorEntity sourceModel, SensorEntity destinationEntity) {
            Mapper.Map(sourceModel, destinationEntity);
        }

    }
}
