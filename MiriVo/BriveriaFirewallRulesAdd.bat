@echo off
rem 书法e学宝 防火墙规则添加：HTTP 18701，OMCS 18702，ZMQ 18703/18704（MiriVo 安装时执行）
netsh advfirewall firewall add rule name="Briveria" dir=in action=allow protocol=TCP localport=18701-18704
