/*
 * Defines the AutoMapper maps used to copy sensors and calibration points. Each concrete angle
 * sensor maps to ISensor by constructing a new instance of the same concrete type from the
 * source's SensorSystem and SensorInformation. CalibrationPoint maps to itself through its
 * constructor.
 */
using AutoMapper;
using ZalriVia.MachineSensors.AngleSensors;

namespace ZalriVia.SensorModule.Mappers
{
    public class ZalriViaSensorModuleMapperProfile : Profile
    {
        public ZalriViaSensorModuleMapperProfile()
        {
            this.CreateMap<CS21Sensor, ISensor>(MemberList.Destination)
                .ConstructUsing(sensor => new CS21Sensor(sensor.SensorSystem, sensor.SensorInformation));
            this.CreateMap<WS17Sensor, ISensor>(MemberList.Destination)
                .ConstructUsing(sensor => new WS17Sensor(sensor.SensorSystem, sensor.SensorInformation));
            this.CreateMap<JalredorSensor, ISensor>(MemberList.Destination)
                .ConstructUsing(sensor => new JalredorSensor(sensor.SensorSystem, sensor.SensorInformation));
            this.CreateMap<ISensor, ISensor>().ReverseMap();
            // The copy is built through the constructor, carrying over X, Y, Z, axis, angle and
            // index.
            this.CreateMap<CalibrationPoint, CalibrationPoint>()
                .ConstructUsing(point => new CalibrationPoint(point.X, point.Y, point.Z, point.CalibrationAxis, point.Angle, point.Index));
        }
    }
}
