/*
 * Registers an AutoMapper map from SensorEntity onto itself, which the static mapper class uses
 * for copying.
 */
using AutoMapper;
using ZalriVia.SensorService.Models;

namespace ZalriVia.SensorService.Mappers {
    public class ZalriViaSensorServiceMapperProfile : Profile {

        public ZalriViaSensorServiceMapperProfile() {
            this.CreateMap<SensorEntity, SensorEntity>();
        }
    }
}
