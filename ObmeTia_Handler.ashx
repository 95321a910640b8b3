<%@ WebHandler Language="C#" Class="ObmeTia_Handler" %>
