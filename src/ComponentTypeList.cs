/*
 * Fills the registry of component types: on construction it first removes any scene object named
 * "ComponentTypes", then passes one new instance of each component type to the inherited add
 * method, in the fixed order listed.
 */
using System;
using UnityEngine;

namespace Planetbase
{
    public class ComponentTypeList : TypeList<ComponentType, ComponentTypeList>
    {
        public ComponentTypeList()
        {
            // GameObject.Find returns null when no active object has this name, so the destroy
            // step below is guarded.
            GameObject gameObject = GameObject.Find("ComponentTypes");

            if (gameObject != null)
            {
                // Unity's Destroy is deferred to the end of the current frame, so the object still
                // exists until then.
                UnityEngine.Object.Destroy(gameObject);
            }
            
            // Each call builds a fresh instance, and add receives them in the order these calls
            // appear.
            add(new MaizePad());
            add(new WheatPad());
            add(new RicePad());
            add(new PeaPad());
            add(new PotatoPad());
            add(new OnionPad());
            add(new LettucePad());
            add(new TomatoPad());
            add(new MushroomPad());
            add(new RadishPad());
            add(new MedicinalPad());
            add(new GmTomatoPad());
            add(new GmOnionPad());
            add(new Bed());
            add(new SickBayBed());
            add(new Bunk());
            add(new Bench());
            add(new VideoScreen());
            add(new Treadmill());
            add(new ExerciseBar());
            add(new DrinkingFountain());
            add(new Workbench());
            add(new TissueSynthesizer());
            add(new MetalProcessor());
            add(new BioplasticProcessor());
            add(new MealMaker());
            add(new Table());
            add(new TableSmall());
            add(new BarTable());
            add(new BarTableNoChairs());
            add(new DrinksMachine());
            add(new BotAutoRepair());
            add(new BotWorkshop());
            add(new SparesWorkshop());
            add(new ArmsWorkshop());
            add(new SemiconductorFoundry());
            add(new DecorativePlant());
            add(new PineTree());
            add(new OakTree());
            add(new SecurityConsole());
            add(new RadioConsole());
            add(new TelescopeConsole());
            add(new Armory());
        }
    }
}
